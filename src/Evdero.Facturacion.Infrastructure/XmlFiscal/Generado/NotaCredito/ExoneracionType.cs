using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.NotaCredito;

[Serializable]
[XmlType(AnonymousType=false, Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaCreditoElectronica")]
[GeneratedCode("XmlSchemaClassGenerator", "3.0.1270.0")]
[DesignerCategory("code")]
[DebuggerStepThrough()]
public class ExoneracionType {
    /// <summary>
    ///Tipo de documento de exoneración o autorización.
    ///</summary>
    [XmlElement("TipoDocumentoEX1")]
    [Required(AllowEmptyStrings = true)]
    [Description("Tipo de documento de exoneración o autorización.")]
    public TipoExoneracionType TipoDocumentoEx1 { get; set; }

    /// <summary>
    ///Será obligatorio en caso de utilizar el código 99 de “Otros” de la nota 10.1. Se debe describir puntualmente el tipo de documento o autorización utilizado 
    ///</summary>
    [XmlElement("TipoDocumentoOTRO")]
    [MinLength(5)]
    [MaxLength(100)]
    [Description("Será obligatorio en caso de utilizar el código 99 de “Otros” de la nota 10.1. Se debe describir puntualmente el tipo de documento o autorización utilizado")]
    public string TipoDocumentoOtro { get; set; }

    /// <summary>
    ///Número de documento de exoneración o autorización
    ///</summary>
    [XmlElement("NumeroDocumento")]
    [MinLength(3)]
    [MaxLength(40)]
    [Required(AllowEmptyStrings = false)]
    [Description("Número de documento de exoneración o autorización")]
    public string NumeroDocumento { get; set; }

    /// <summary>
    ///Número de artículo que establece la exoneración o autorización
    ///</summary>
    [XmlElement("Articulo")]
    [Description("Número de artículo que establece la exoneración o autorización")]
    public int Articulo { get; set; }

    /// <summary>
    ///Gets or sets a value indicating whether the Articulo property is specified.
    ///</summary>
    [XmlIgnore]
    public bool ArticuloSpecified { get; set; }

    /// <summary>
    ///Número de inciso que establece la exoneración o autorización
    ///</summary>
    [XmlElement("Inciso")]
    [Description("Número de inciso que establece la exoneración o autorización")]
    public int Inciso { get; set; }

    /// <summary>
    ///Gets or sets a value indicating whether the Inciso property is specified.
    ///</summary>
    [XmlIgnore]
    public bool IncisoSpecified { get; set; }

    /// <summary>
    ///Nombre de la institución o dependencia que emitió la exoneración
    ///</summary>
    [XmlElement("NombreInstitucion")]
    [Required(AllowEmptyStrings = true)]
    [Description("Nombre de la institución o dependencia que emitió la exoneración")]
    public ExoneracionTypeNombreInstitucion NombreInstitucion { get; set; }

    /// <summary>
    ///Detalle Nombre de institución o dependencia que emitió la exoneración OTRO
    ///</summary>
    [XmlElement("NombreInstitucionOtros")]
    [MinLength(5)]
    [MaxLength(160)]
    [Description("Detalle Nombre de institución o dependencia que emitió la exoneración OTRO")]
    public string NombreInstitucionOtros { get; set; }

    /// <summary>
    ///Fecha y hora de la emisión del documento de exoneración o autorización.
    ///</summary>
    [XmlElement("FechaEmisionEX", DataType="dateTime")]
    [Required(AllowEmptyStrings = true)]
    [Description("Fecha y hora de la emisión del documento de exoneración o autorización.")]
    public System.DateTime FechaEmisionEx { get; set; }

    /// <summary>
    ///Tarifa exonerada
    ///</summary>
    [XmlElement("TarifaExonerada")]
    [Required(AllowEmptyStrings = true)]
    [Description("Tarifa exonerada")]
    public decimal TarifaExonerada { get; set; }

    /// <summary>
    ///Monto del impuesto exonerado
    ///</summary>
    [XmlElement("MontoExoneracion")]
    [Required(AllowEmptyStrings = true)]
    [Range(typeof(decimal), "0", "9999999999999.99999")]
    [Description("Monto del impuesto exonerado")]
    public decimal MontoExoneracion { get; set; }
}
