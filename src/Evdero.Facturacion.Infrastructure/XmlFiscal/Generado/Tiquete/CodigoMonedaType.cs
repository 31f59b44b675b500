namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Tiquete
{
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("CodigoMonedaType", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/tiqueteElectronico" +
        "")]
    public partial class CodigoMonedaType
    {
        
        [System.Xml.Serialization.XmlElementAttribute("CodigoMoneda")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("Código de la moneda")]
        public CodigoMonedaTypeCodigoMoneda CodigoMoneda { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("TipoCambio")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("Tipo de cambio")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        public decimal TipoCambio { get; set; }
    }
}
