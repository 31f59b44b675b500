namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Tiquete
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/tiqueteElectronico")]
    [System.ComponentModel.DescriptionAttribute("Los tipos de descuentos a utilizar en el campo \"Código del Descuento\" del Descuento" +
        "")]
    public enum CodigoDescuentoType
    {
        
        [System.ComponentModel.DescriptionAttribute("Descuento por Regalía")]
        [System.Xml.Serialization.XmlEnumAttribute("01")]
        Item01,
        
        [System.ComponentModel.DescriptionAttribute("Descuento por Regalía IVA Cobrado al Cliente")]
        [System.Xml.Serialization.XmlEnumAttribute("02")]
        Item02,
        
        [System.ComponentModel.DescriptionAttribute("Descuento por Bonificación")]
        [System.Xml.Serialization.XmlEnumAttribute("03")]
        Item03,
        
        [System.ComponentModel.DescriptionAttribute("Descuento por volumen")]
        [System.Xml.Serialization.XmlEnumAttribute("04")]
        Item04,
        
        [System.ComponentModel.DescriptionAttribute("Descuento por Temporada (estacional)")]
        [System.Xml.Serialization.XmlEnumAttribute("05")]
        Item05,
        
        [System.ComponentModel.DescriptionAttribute("Descuento promocional")]
        [System.Xml.Serialization.XmlEnumAttribute("06")]
        Item06,
        
        [System.ComponentModel.DescriptionAttribute("Descuento Comercial")]
        [System.Xml.Serialization.XmlEnumAttribute("07")]
        Item07,
        
        [System.ComponentModel.DescriptionAttribute("Descuento por frecuencia")]
        [System.Xml.Serialization.XmlEnumAttribute("08")]
        Item08,
        
        [System.ComponentModel.DescriptionAttribute("Descuento sostenido")]
        [System.Xml.Serialization.XmlEnumAttribute("09")]
        Item09,
        
        [System.ComponentModel.DescriptionAttribute("Otros descuentos")]
        [System.Xml.Serialization.XmlEnumAttribute("99")]
        Item99,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/tiqueteElectronico")]
    [System.ComponentModel.DescriptionAttribute("Código del impuesto: 01 Impuesto al valor agregado, 02 Impuesto Selectivo de Consumo," +
        " 03 Impuesto único a los combustivos, 04 Impuesto específico de bebidas alcohólic" +
        "as, 05 Impuesto específico sobre las bebidas envasadas sin contenido alcohólico y" +
        " jabones de tocador, 06 Impuesto a los productos de tabaco, 07 IVA (cálculo espec" +
        "ial), 08 IVA Regimen de Bienes Usados (Factor), 12 Impuesto Especifico al cemento" +
        ", 99 Otros")]
    public enum CodigoImpuestoType
    {
        
        [System.ComponentModel.DescriptionAttribute("Impuesto al Valor Agregado")]
        [System.Xml.Serialization.XmlEnumAttribute("01")]
        Item01,
        
        [System.ComponentModel.DescriptionAttribute("Impuesto Selectivo de Consumo")]
        [System.Xml.Serialization.XmlEnumAttribute("02")]
        Item02,
        
        [System.ComponentModel.DescriptionAttribute("Impuesto unico a los combustivos")]
        [System.Xml.Serialization.XmlEnumAttribute("03")]
        Item03,
        
        [System.ComponentModel.DescriptionAttribute("Impuesto especifico de bebidas alcohólicas")]
        [System.Xml.Serialization.XmlEnumAttribute("04")]
        Item04,
        
        [System.ComponentModel.DescriptionAttribute("impuesto especifico sobre las bebidas envasadas sin contenido alcoholico y jabone" +
            "s de tocador")]
        [System.Xml.Serialization.XmlEnumAttribute("05")]
        Item05,
        
        [System.ComponentModel.DescriptionAttribute("impuesto a los productos de tabaco")]
        [System.Xml.Serialization.XmlEnumAttribute("06")]
        Item06,
        
        [System.ComponentModel.DescriptionAttribute("IVA (cálculo especial)")]
        [System.Xml.Serialization.XmlEnumAttribute("07")]
        Item07,
        
        [System.ComponentModel.DescriptionAttribute("IVA Régimen de Bienes Usados (Factor)")]
        [System.Xml.Serialization.XmlEnumAttribute("08")]
        Item08,
        
        [System.ComponentModel.DescriptionAttribute("Impuesto Especifico al Cemento")]
        [System.Xml.Serialization.XmlEnumAttribute("12")]
        Item12,
        
        [System.ComponentModel.DescriptionAttribute("Otros")]
        [System.Xml.Serialization.XmlEnumAttribute("99")]
        Item99,
    }
}
