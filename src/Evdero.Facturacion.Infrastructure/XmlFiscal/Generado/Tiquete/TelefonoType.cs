namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Tiquete
{
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("TelefonoType", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/tiqueteElectronico" +
        "")]
    public partial class TelefonoType
    {
        
        [System.Xml.Serialization.XmlElementAttribute("CodigoPais")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("Código del país")]
        public short CodigoPais { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("NumTelefono")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "100", "99999999999999999999")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("Número de teléfono")]
        public decimal NumTelefono { get; set; }
    }
}
