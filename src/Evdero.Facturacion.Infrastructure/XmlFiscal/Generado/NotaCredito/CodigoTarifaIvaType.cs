using System.Xml.Serialization;

namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.NotaCredito;

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute("CodigoTarifaIVAType", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaCreditoElectronica")]
[System.ComponentModel.DescriptionAttribute("Cuando se trata del IVA las tarifas y códigos a utilizar son las siguiente" +
    "s")]
public enum CodigoTarifaIvaType {
    
    [System.ComponentModel.DescriptionAttribute("Tarifa 0% (Artículo 32, num 1, RLIVA)")]
    [System.Xml.Serialization.XmlEnumAttribute("01")]
    Item01,
    
    [System.ComponentModel.DescriptionAttribute("Tarifa reducida 1%")]
    [System.Xml.Serialization.XmlEnumAttribute("02")]
    Item02,
    
    [System.ComponentModel.DescriptionAttribute("Tarifa reducida 2%")]
    [System.Xml.Serialization.XmlEnumAttribute("03")]
    Item03,
    
    [System.ComponentModel.DescriptionAttribute("Tarifa reducida 4%")]
    [System.Xml.Serialization.XmlEnumAttribute("04")]
    Item04,
    
    [System.ComponentModel.DescriptionAttribute("Transitorio 0%")]
    [System.Xml.Serialization.XmlEnumAttribute("05")]
    Item05,
    
    [System.ComponentModel.DescriptionAttribute("Transitorio 4%")]
    [System.Xml.Serialization.XmlEnumAttribute("06")]
    Item06,
    
    [System.ComponentModel.DescriptionAttribute("Tarifa transitoria 8%")]
    [System.Xml.Serialization.XmlEnumAttribute("07")]
    Item07,
    
    [System.ComponentModel.DescriptionAttribute("Tarifa general 13%")]
    [System.Xml.Serialization.XmlEnumAttribute("08")]
    Item08,
    
    [System.ComponentModel.DescriptionAttribute("Tarifa reducida 0.5%")]
    [System.Xml.Serialization.XmlEnumAttribute("09")]
    Item09,
    
    [System.ComponentModel.DescriptionAttribute("Tarifa Exenta")]
    [System.Xml.Serialization.XmlEnumAttribute("10")]
    Item10,
    
    [System.ComponentModel.DescriptionAttribute("Tarifa 0% sin derecho a crédito")]
    [System.Xml.Serialization.XmlEnumAttribute("11")]
    Item11,
}
