using System.ComponentModel;
using System.Xml.Serialization;

#pragma warning disable CS1591

namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.NotaCredito {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [Description("Los tipos de descuentos a utilizar en el campo \"Código del Descuento\" del Descuento")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaCreditoElectronica")]
    public enum CodigoDescuentoType {
        
        [System.Xml.Serialization.XmlEnumAttribute("01")]
        [Description("Descuento por Regalía")]
        Item01,

        [System.Xml.Serialization.XmlEnumAttribute("02")]
        [Description("Descuento por Regalía IVA Cobrado al Cliente")]
        Item02,

        [System.Xml.Serialization.XmlEnumAttribute("03")]
        [Description("Descuento por Bonificación")]
        Item03,

        [System.Xml.Serialization.XmlEnumAttribute("04")]
        [Description("Descuento por volumen")]
        Item04,

        [System.Xml.Serialization.XmlEnumAttribute("05")]
        [Description("Descuento por Temporada (estacional)")]
        Item05,

        [System.Xml.Serialization.XmlEnumAttribute("06")]
        [Description("Descuento promocional")]
        Item06,

        [System.Xml.Serialization.XmlEnumAttribute("07")]
        [Description("Descuento Comercial")]
        Item07,

        [System.Xml.Serialization.XmlEnumAttribute("08")]
        [Description("Descuento por frecuencia")]
        Item08,

        [System.Xml.Serialization.XmlEnumAttribute("09")]
        [Description("Descuento sostenido")]
        Item09,

        [System.Xml.Serialization.XmlEnumAttribute("99")]
        [Description("Otros descuentos")]
        Item99,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [Description("Código del impuesto: 01 Impuesto al valor agregado, 02 Impuesto Selectivo de Consumo, 03 Impuesto único a los combustivos, 04 Impuesto específico de bebidas alcohólicas, 05 Impuesto específico sobre las bebidas envasadas sin contenido alcohólico y jabones de tocador, 06 Impuesto a los productos de tabaco, 07 IVA (cálculo especial), 08 IVA Regimen de Bienes Usados (Factor), 12 Impuesto Especifico al cemento, 99 Otros")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaCreditoElectronica")]
    public enum CodigoImpuestoType {
        
        [System.Xml.Serialization.XmlEnumAttribute("01")]
        [Description("Impuesto al Valor Agregado")]
        Item01,

        [System.Xml.Serialization.XmlEnumAttribute("02")]
        [Description("Impuesto Selectivo de Consumo")]
        Item02,

        [System.Xml.Serialization.XmlEnumAttribute("03")]
        [Description("Impuesto unico a los combustivos")]
        Item03,

        [System.Xml.Serialization.XmlEnumAttribute("04")]
        [Description("Impuesto especifico de bebidas alcohólicas")]
        Item04,

        [System.Xml.Serialization.XmlEnumAttribute("05")]
        [Description("impuesto especifico sobre las bebidas envasadas sin contenido alcoholico y jabones de tocador")]
        Item05,

        [System.Xml.Serialization.XmlEnumAttribute("06")]
        [Description("impuesto a los productos de tabaco")]
        Item06,

        [System.Xml.Serialization.XmlEnumAttribute("07")]
        [Description("IVA (cálculo especial)")]
        Item07,

        [System.Xml.Serialization.XmlEnumAttribute("08")]
        [Description("IVA Régimen de Bienes Usados (Factor)")]
        Item08,

        [System.Xml.Serialization.XmlEnumAttribute("12")]
        [Description("Impuesto Especifico al Cemento")]
        Item12,

        [System.Xml.Serialization.XmlEnumAttribute("99")]
        [Description("Otros")]
        Item99,
    }
}
