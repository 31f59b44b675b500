namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Tiquete
{
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ExoneracionType", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/tiqueteElectronico" +
        "")]
    public partial class ExoneracionType
    {
        
        [System.Xml.Serialization.XmlElementAttribute("TipoDocumentoEX1")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("Tipo de documento de exoneración o autorización.")]
        public TipoExoneracionType TipoDocumentoEx1 { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("TipoDocumentoOTRO")]
        [System.ComponentModel.DescriptionAttribute("Será obligatorio en caso de utilizar el código 99 de “Otros” de la nota 10.1. Se d" +
            "ebe describir puntualmente el tipo de documento o autorización utilizado")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(5)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(100)]
        public string TipoDocumentoOtro { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("NumeroDocumento")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=false)]
        [System.ComponentModel.DescriptionAttribute("Número de documento de exoneración o autorización")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(3)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(40)]
        public string NumeroDocumento { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Articulo")]
        [System.ComponentModel.DescriptionAttribute("Número de artículo que establece la exoneración o autorización")]
        public int Articulo { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ArticuloSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Inciso")]
        [System.ComponentModel.DescriptionAttribute("Número de inciso que establece la exoneración o autorización")]
        public int Inciso { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IncisoSpecified { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("NombreInstitucion")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("Nombre de la institución o dependencia que emitió la exoneración")]
        public ExoneracionTypeNombreInstitucion NombreInstitucion { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("NombreInstitucionOtros")]
        [System.ComponentModel.DescriptionAttribute("Detalle Nombre de institución o dependencia que emitió la exoneración OTRO")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(5)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(160)]
        public string NombreInstitucionOtros { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("FechaEmisionEX", DataType="dateTime")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("Fecha y hora de la emisión del documento de exoneración o autorización.")]
        public System.DateTime FechaEmisionEx { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("TarifaExonerada")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("Tarifa exonerada")]
        public decimal TarifaExonerada { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("MontoExoneracion")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.ComponentModel.DescriptionAttribute("Monto del impuesto exonerado")]
        [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
        public decimal MontoExoneracion { get; set; }
    }
}
