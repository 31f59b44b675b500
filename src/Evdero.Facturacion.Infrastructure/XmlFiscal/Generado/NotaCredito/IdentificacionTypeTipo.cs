using System.Xml.Serialization;

namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.NotaCredito;

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaCreditoElectronica", AnonymousType=true)]
public enum IdentificacionTypeTipo {
    
    [System.ComponentModel.DescriptionAttribute("Cedula Fisica")]
    [System.Xml.Serialization.XmlEnumAttribute("01")]
    Item01,
    
    [System.ComponentModel.DescriptionAttribute("Cedula Juridica")]
    [System.Xml.Serialization.XmlEnumAttribute("02")]
    Item02,
    
    [System.ComponentModel.DescriptionAttribute("DIMEX")]
    [System.Xml.Serialization.XmlEnumAttribute("03")]
    Item03,
    
    [System.ComponentModel.DescriptionAttribute("NITE")]
    [System.Xml.Serialization.XmlEnumAttribute("04")]
    Item04,
    
    [System.ComponentModel.DescriptionAttribute("Extranjero no domiciliado")]
    [System.Xml.Serialization.XmlEnumAttribute("05")]
    Item05,
    
    [System.ComponentModel.DescriptionAttribute("No Contribuyente")]
    [System.Xml.Serialization.XmlEnumAttribute("06")]
    Item06,
}
