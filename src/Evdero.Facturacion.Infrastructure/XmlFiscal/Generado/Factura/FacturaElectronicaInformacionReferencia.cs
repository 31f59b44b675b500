#pragma warning disable 1591

namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Factura
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("FacturaElectronicaInformacionReferencia", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/facturaElectronica", AnonymousType=true)]
    public class FacturaElectronicaInformacionReferencia
    {
        /// <summary>
        /// Tipo de documento de referencia
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Tipo de documento de referencia")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("TipoDocIR")]
        public TipoDocReferenciaType TipoDocIr { get; set; }
        
        /// <summary>
        /// Será obligatorio en caso de utilizar el código 99 de “Otros” de la nota 10. Se debe describir puntualmente el tipo de documento utilizado
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Será obligatorio en caso de utilizar el código 99 de “Otros” de la nota 10. Se d" +
            "ebe describir puntualmente el tipo de documento utilizado")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(5)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(100)]
        [System.Xml.Serialization.XmlElementAttribute("TipoDocRefOTRO")]
        public string TipoDocRefOtro { get; set; }
        
        /// <summary>
        /// Clave numérica del comprobante electrónico o consecutivo del documento de referencia
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Clave numérica del comprobante electrónico o consecutivo del documento de referencia")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(50)]
        [System.Xml.Serialization.XmlElementAttribute("Numero")]
        public string Numero { get; set; }
        
        /// <summary>
        /// Fecha de emisión del documento de referencia
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Fecha de emisión del documento de referencia")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        [System.Xml.Serialization.XmlElementAttribute("FechaEmisionIR", DataType="dateTime")]
        public System.DateTime FechaEmisionIr { get; set; }
        
        /// <summary>
        /// Código de referencia. 01 Anula documento de referencia, 02 Corrige texto de documento de referencia, 04 Referencia a otro documento, 05 Sustituye comprobante provisional por contigencia, 99 Otros
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Código de referencia. 01 Anula documento de referencia, 02 Corrige texto de documento " +
            "de referencia, 04 Referencia a otro documento, 05 Sustituye comprobante provision" +
            "al por contigencia, 99 Otros")]
        [System.Xml.Serialization.XmlElementAttribute("Codigo")]
        public CodigoReferenciaType Codigo { get; set; }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoSpecified { get; set; }
        
        /// <summary>
        /// Será obligatorio en caso de utilizar el código 99 de “Otros” de la nota 9. Se debe describir puntualmente el código de referencia utilizado
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Será obligatorio en caso de utilizar el código 99 de “Otros” de la nota 9. Se d" +
            "ebe describir puntualmente el código de referencia utilizado")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(5)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(100)]
        [System.Xml.Serialization.XmlElementAttribute("CodigoReferenciaOTRO")]
        public string CodigoReferenciaOtro { get; set; }
        
        /// <summary>
        /// Razón de referencia
        /// </summary>
        [System.ComponentModel.DescriptionAttribute("Razón de referencia")]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(180)]
        [System.Xml.Serialization.XmlElementAttribute("Razon")]
        public string Razon { get; set; }
    }
}

#pragma warning restore 1591
