namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Factura
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("Cuando se trata del IVA las tarifas y códigos a utilizar son las siguientes")]
    [System.Xml.Serialization.XmlTypeAttribute("CodigoTarifaIVAType", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/facturaElectronica")]
    public enum CodigoTarifaIvaType
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("01")]
        [System.ComponentModel.DescriptionAttribute("Tarifa 0% (Artículo 32, num 1, RLIVA)")]
        Item01,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("02")]
        [System.ComponentModel.DescriptionAttribute("Tarifa reducida 1%")]
        Item02,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("03")]
        [System.ComponentModel.DescriptionAttribute("Tarifa reducida 2%")]
        Item03,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("04")]
        [System.ComponentModel.DescriptionAttribute("Tarifa reducida 4%")]
        Item04,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("05")]
        [System.ComponentModel.DescriptionAttribute("Transitorio 0%")]
        Item05,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("06")]
        [System.ComponentModel.DescriptionAttribute("Transitorio 4%")]
        Item06,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("07")]
        [System.ComponentModel.DescriptionAttribute("Tarifa transitoria 8%")]
        Item07,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("08")]
        [System.ComponentModel.DescriptionAttribute("Tarifa general 13%")]
        Item08,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("09")]
        [System.ComponentModel.DescriptionAttribute("Tarifa reducida 0.5%")]
        Item09,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("10")]
        [System.ComponentModel.DescriptionAttribute("Tarifa Exenta")]
        Item10,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("11")]
        [System.ComponentModel.DescriptionAttribute("Tarifa 0% sin derecho a crédito")]
        Item11,
    }
}
