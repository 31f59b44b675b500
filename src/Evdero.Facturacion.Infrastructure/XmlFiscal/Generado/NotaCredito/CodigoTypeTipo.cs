using System.Xml.Serialization;

namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.NotaCredito;

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaCreditoElectronica", AnonymousType=true)]
public enum CodigoTypeTipo {
    
    [System.ComponentModel.DescriptionAttribute("Código del producto del vendedor")]
    [System.Xml.Serialization.XmlEnumAttribute("01")]
    Item01,
    
    [System.ComponentModel.DescriptionAttribute("Código del producto del comprador")]
    [System.Xml.Serialization.XmlEnumAttribute("02")]
    Item02,
    
    [System.ComponentModel.DescriptionAttribute("código del producto asignado por la industria")]
    [System.Xml.Serialization.XmlEnumAttribute("03")]
    Item03,
    
    [System.ComponentModel.DescriptionAttribute("código de uso interno")]
    [System.Xml.Serialization.XmlEnumAttribute("04")]
    Item04,
    
    [System.ComponentModel.DescriptionAttribute("Otros")]
    [System.Xml.Serialization.XmlEnumAttribute("99")]
    Item99,
}
