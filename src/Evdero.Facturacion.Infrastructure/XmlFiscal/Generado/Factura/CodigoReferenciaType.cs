namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Factura
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/facturaElectronica")]
    public enum CodigoReferenciaType
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("01")]
        [System.ComponentModel.DescriptionAttribute("Anula documento de referencia")]
        Item01,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("02")]
        [System.ComponentModel.DescriptionAttribute("Corrige texto de ocumento de referencia")]
        Item02,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("04")]
        [System.ComponentModel.DescriptionAttribute("Referencia a otro documento")]
        Item04,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("05")]
        [System.ComponentModel.DescriptionAttribute("Sustituye comprobante provisional por contigencia")]
        Item05,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("06")]
        [System.ComponentModel.DescriptionAttribute("Devolución de mercancía")]
        Item06,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("07")]
        [System.ComponentModel.DescriptionAttribute("Sustituye comprobante electrónico")]
        Item07,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("08")]
        [System.ComponentModel.DescriptionAttribute("Factura Endosada")]
        Item08,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("09")]
        [System.ComponentModel.DescriptionAttribute("Nota de crédito financiera")]
        Item09,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("10")]
        [System.ComponentModel.DescriptionAttribute("Nota de débito financiera")]
        Item10,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("11")]
        [System.ComponentModel.DescriptionAttribute("Proveedor No Domiciliado")]
        Item11,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("12")]
        [System.ComponentModel.DescriptionAttribute("Crédito por exoneración posterior a la facturación")]
        Item12,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("13")]
        [System.ComponentModel.DescriptionAttribute("Anula documento de referencia por error material")]
        Item13,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("14")]
        [System.ComponentModel.DescriptionAttribute("Corrige monto por error material")]
        Item14,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("15")]
        [System.ComponentModel.DescriptionAttribute("Sustituye comprobante electrónico por error material")]
        Item15,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("16")]
        [System.ComponentModel.DescriptionAttribute("Sustituye comprobante electrónico rechazado")]
        Item16,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("99")]
        [System.ComponentModel.DescriptionAttribute("Otros")]
        Item99,
    }
}
