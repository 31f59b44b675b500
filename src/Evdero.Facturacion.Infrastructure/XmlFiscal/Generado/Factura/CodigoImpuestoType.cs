namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Factura
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DescriptionAttribute("Código del impuesto: 01 Impuesto al valor agregado, 02 Impuesto Selectivo de Consumo" +
        ", 03 Impuesto único a los combustivos, 04 Impuesto específico de bebidas alcohóli" +
        "cas, 05 Impuesto específico sobre las bebidas envasadas sin contenido alcohólico" +
        " y jabones de tocador, 06 Impuesto a los productos de tabaco, 07 IVA (cálculo es" +
        "pecial), 08 IVA Regimen de Bienes Usados (Factor), 12 Impuesto Especifico al cem" +
        "ento, 99 Otros")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/facturaElectronica")]
    public enum CodigoImpuestoType
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("01")]
        [System.ComponentModel.DescriptionAttribute("Impuesto al Valor Agregado")]
        Item01,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("02")]
        [System.ComponentModel.DescriptionAttribute("Impuesto Selectivo de Consumo")]
        Item02,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("03")]
        [System.ComponentModel.DescriptionAttribute("Impuesto unico a los combustivos")]
        Item03,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("04")]
        [System.ComponentModel.DescriptionAttribute("Impuesto especifico de bebidas alcohólicas")]
        Item04,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("05")]
        [System.ComponentModel.DescriptionAttribute("impuesto especifico sobre las bebidas envasadas sin contenido alcoholico y jab" +
            "ones de tocador")]
        Item05,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("06")]
        [System.ComponentModel.DescriptionAttribute("impuesto a los productos de tabaco")]
        Item06,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("07")]
        [System.ComponentModel.DescriptionAttribute("IVA (cálculo especial)")]
        Item07,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("08")]
        [System.ComponentModel.DescriptionAttribute("IVA Régimen de Bienes Usados (Factor)")]
        Item08,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("12")]
        [System.ComponentModel.DescriptionAttribute("Impuesto Especifico al Cemento")]
        Item12,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("99")]
        [System.ComponentModel.DescriptionAttribute("Otros")]
        Item99,
    }
}
