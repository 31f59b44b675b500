namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Factura
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("Los tipos de descuentos a utilizar en el campo \"Código del Descuento\" del Descuento")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/facturaElectronica")]
    public enum CodigoDescuentoType
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("01")]
        [System.ComponentModel.DescriptionAttribute("Descuento por Regalía")]
        Item01,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("02")]
        [System.ComponentModel.DescriptionAttribute("Descuento por Regalía IVA Cobrado al Cliente")]
        Item02,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("03")]
        [System.ComponentModel.DescriptionAttribute("Descuento por Bonificación")]
        Item03,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("04")]
        [System.ComponentModel.DescriptionAttribute("Descuento por volumen")]
        Item04,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("05")]
        [System.ComponentModel.DescriptionAttribute("Descuento por Temporada (estacional)")]
        Item05,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("06")]
        [System.ComponentModel.DescriptionAttribute("Descuento promocional")]
        Item06,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("07")]
        [System.ComponentModel.DescriptionAttribute("Descuento Comercial")]
        Item07,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("08")]
        [System.ComponentModel.DescriptionAttribute("Descuento por frecuencia")]
        Item08,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("09")]
        [System.ComponentModel.DescriptionAttribute("Descuento sostenido")]
        Item09,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("99")]
        [System.ComponentModel.DescriptionAttribute("Otros descuentos")]
        Item99,
    }
}
