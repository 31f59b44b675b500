namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Factura;

[System.Serializable()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("ExoneracionType", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/facturaElectronica")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public class ExoneracionType {
    /// <summary>
    /// Tipo de documento de exoneración o autorización.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("TipoDocumentoEX1")]
    [System.ComponentModel.Description("Tipo de documento de exoneración o autorización.")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    public TipoExoneracionType TipoDocumentoEx1 { get; set; }
    
    /// <summary>
    /// Será obligatorio en caso de utilizar el código 99 de “Otros” de la nota 10.1. Se debe describir puntualmente el tipo de documento o autorización utilizado
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("TipoDocumentoOTRO")]
    [System.ComponentModel.Description("Será obligatorio en caso de utilizar el código 99 de “Otros” de la nota 10.1. Se debe describir puntualmente el tipo de documento o autorización utilizado")]
    [System.ComponentModel.DataAnnotations.MinLengthAttribute(5)]
    [System.ComponentModel.DataAnnotations.MaxLengthAttribute(100)]
    public string TipoDocumentoOtro { get; set; }
    
    /// <summary>
    /// Número de documento de exoneración o autorización
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("NumeroDocumento")]
    [System.ComponentModel.Description("Número de documento de exoneración o autorización")]
    [System.ComponentModel.DataAnnotations.MinLengthAttribute(3)]
    [System.ComponentModel.DataAnnotations.MaxLengthAttribute(40)]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=false)]
    public string NumeroDocumento { get; set; }
    
    /// <summary>
    /// Número de artículo que establece la exoneración o autorización
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("Articulo")]
    [System.ComponentModel.Description("Número de artículo que establece la exoneración o autorización")]
    public int Articulo { get; set; }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ArticuloSpecified { get; set; }

    /// <summary>
    /// Número de inciso que establece la exoneración o autorización
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("Inciso")]
    [System.ComponentModel.Description("Número de inciso que establece la exoneración o autorización")]
    public int Inciso { get; set; }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool IncisoSpecified { get; set; }

    /// <summary>
    /// Nombre de la institución o dependencia que emitió la exoneración
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("NombreInstitucion")]
    [System.ComponentModel.Description("Nombre de la institución o dependencia que emitió la exoneración")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    public ExoneracionTypeNombreInstitucion NombreInstitucion { get; set; }
    
    /// <summary>
    /// Detalle Nombre de institución o dependencia que emitió la exoneración OTRO
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("NombreInstitucionOtros")]
    [System.ComponentModel.Description("Detalle Nombre de institución o dependencia que emitió la exoneración OTRO")]
    [System.ComponentModel.DataAnnotations.MinLengthAttribute(5)]
    [System.ComponentModel.DataAnnotations.MaxLengthAttribute(160)]
    public string NombreInstitucionOtros { get; set; }
    
    /// <summary>
    /// Fecha y hora de la emisión del documento de exoneración o autorización.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("FechaEmisionEX", DataType="dateTime")]
    [System.ComponentModel.Description("Fecha y hora de la emisión del documento de exoneración o autorización.")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    public System.DateTime FechaEmisionEx { get; set; }
    
    /// <summary>
    /// Tarifa exonerada
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("TarifaExonerada")]
    [System.ComponentModel.Description("Tarifa exonerada")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    public decimal TarifaExonerada { get; set; }
    
    /// <summary>
    /// Monto del impuesto exonerado
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("MontoExoneracion")]
    [System.ComponentModel.Description("Monto del impuesto exonerado")]
    [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    public decimal MontoExoneracion { get; set; }
    }
