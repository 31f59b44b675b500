namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.NotaCredito;

/// <remarks/>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
[global::System.SerializableAttribute()]
[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaCreditoElectronica")]
[global::System.Diagnostics.DebuggerStepThroughAttribute()]
[global::System.ComponentModel.DesignerCategoryAttribute("code")]
public class NotaCreditoElectronicaInformacionReferencia
{

    /// <remarks/>
    [global::System.ComponentModel.DescriptionAttribute("Tipo de documento de referencia")]
    [global::System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    [global::System.Xml.Serialization.XmlElementAttribute("TipoDocIR")]
    public TipoDocReferenciaType TipoDocIr { get; set; }

    /// <remarks/>
    [global::System.ComponentModel.DescriptionAttribute("Será obligatorio en caso de utilizar el código 99 de “Otros” de la nota 10. Se debe descr" +
        "ibir puntualmente el tipo de documento utilizado")]
    [global::System.ComponentModel.DataAnnotations.MinLengthAttribute(5)]
    [global::System.ComponentModel.DataAnnotations.MaxLengthAttribute(100)]
    [global::System.Xml.Serialization.XmlElementAttribute("TipoDocRefOTRO")]
    public string TipoDocRefOtro { get; set; }

    /// <remarks/>
    [global::System.ComponentModel.DescriptionAttribute("Clave numérica del comprobante electrónico o consecutivo del documento de referencia")]
    [global::System.ComponentModel.DataAnnotations.MaxLengthAttribute(50)]
    [global::System.Xml.Serialization.XmlElementAttribute("Numero")]
    public string Numero { get; set; }

    /// <remarks/>
    [global::System.ComponentModel.DescriptionAttribute("Fecha de emisión del documento de referencia")]
    [global::System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    [global::System.Xml.Serialization.XmlElementAttribute("FechaEmisionIR", DataType="dateTime")]
    public System.DateTime FechaEmisionIr { get; set; }

    /// <remarks/>
    [global::System.ComponentModel.DescriptionAttribute("Código de referencia. 01 Anula documento de referencia, 02 Corrige texto de documento d" +
        "e referencia, 04 Referencia a otro documento, 05 Sustituye comprobante provisio" +
        "nal por contigencia, 99 Otros")]
    [global::System.Xml.Serialization.XmlElementAttribute("Codigo")]
    public CodigoReferenciaType Codigo { get; set; }

    /// <remarks/>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool CodigoSpecified { get; set; }

    /// <remarks/>
    [global::System.ComponentModel.DescriptionAttribute("Será obligatorio en caso de utilizar el código 99 de “Otros” de la nota 9. Se debe descr" +
        "ibir puntualmente el código de referencia utilizado")]
    [global::System.ComponentModel.DataAnnotations.MinLengthAttribute(5)]
    [global::System.ComponentModel.DataAnnotations.MaxLengthAttribute(100)]
    [global::System.Xml.Serialization.XmlElementAttribute("CodigoReferenciaOTRO")]
    public string CodigoReferenciaOtro { get; set; }

    /// <remarks/>
    [global::System.ComponentModel.DescriptionAttribute("Razón de referencia")]
    [global::System.ComponentModel.DataAnnotations.MaxLengthAttribute(180)]
    [global::System.Xml.Serialization.XmlElementAttribute("Razon")]
    public string Razon { get; set; }
}
