namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Tiquete
{
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("CodigoType", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/tiqueteElectronico" +
        "")]
    public partial class CodigoType
    {
        
        [System.Xml.Serialization.XmlElementAttribute("Tipo")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("Será obligatorio para las líneas de detalle que utilicen uno de los códigos de prod" +
            "ucto/servicio de \"surtidos\" que estén habilitados en el CAByS. En el caso de la i" +
            "nclusión de paquetes, surtidos o combos, entendidos como la combinación de más de" +
            " dos productos con diferentes códigos de producto/servicio, se debe seleccionar e" +
            "l código 03 \"Código del producto asignado por la industria\" de la nota 12 e inclui" +
            "r en el campo \"código\" el respectivo código \"SKU\", GTIN o equivalentes, con el que" +
            " el paquete este identificado en la industria. Estos códigos deben ser verificabl" +
            "es en los catálogos disponibles en la industria.")]
        public CodigoTypeTipo Tipo { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Codigo")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("Será obligatorio para las líneas de detalle que utilicen uno de los códigos de prod" +
            "ucto/servicio de “surtidos” que estén habilitados en el CAByS.")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(20)]
        public string Codigo { get; set; }
    }
}
