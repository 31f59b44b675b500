namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Tiquete
{
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("DescuentoType", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/tiqueteElectronico" +
        "")]
    public partial class DescuentoType
    {
        
        [System.Xml.Serialization.XmlElementAttribute("MontoDescuento")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("Monto de descuento concedido. Este campo será de condición obligatoria, cuando se ind" +
            "ique un descuento, en el campo \"Código del descuento\"")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        public decimal MontoDescuento { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("CodigoDescuento")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("Este campo será de condición obligatoria, cuando se incluya información en el campo " +
            "\"monto de descuentos concedidos\"")]
        public CodigoDescuentoType CodigoDescuento { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("CodigoDescuentoOTRO")]
        [System.ComponentModel.DescriptionAttribute("Será obligatorio en caso de utilizar el código 99 de \"Otros\" de la nota 20. Se debe " +
            "describir puntualmente el descuento utilizado")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(5)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(100)]
        public string CodigoDescuentoOtro { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("NaturalezaDescuento")]
        [System.ComponentModel.DescriptionAttribute("Naturaleza del descuento, que es obligatorio si existe descuento")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(3)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(80)]
        public string NaturalezaDescuento { get; set; }
    }
}
