using System.Xml.Serialization;

namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.NotaCredito;

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaCreditoElectronica", AnonymousType=true)]
public enum NotaCreditoElectronicaCondicionVenta {
    
    [System.ComponentModel.DescriptionAttribute("Contado")]
    [System.Xml.Serialization.XmlEnumAttribute("01")]
    Item01,
    
    [System.ComponentModel.DescriptionAttribute("Crédito")]
    [System.Xml.Serialization.XmlEnumAttribute("02")]
    Item02,
    
    [System.ComponentModel.DescriptionAttribute("Consignación")]
    [System.Xml.Serialization.XmlEnumAttribute("03")]
    Item03,
    
    [System.ComponentModel.DescriptionAttribute("Apartado")]
    [System.Xml.Serialization.XmlEnumAttribute("04")]
    Item04,
    
    [System.ComponentModel.DescriptionAttribute("Arrendamiento con opción de compra")]
    [System.Xml.Serialization.XmlEnumAttribute("05")]
    Item05,
    
    [System.ComponentModel.DescriptionAttribute("Arrendamiento en función financiera")]
    [System.Xml.Serialization.XmlEnumAttribute("06")]
    Item06,
    
    [System.ComponentModel.DescriptionAttribute("Cobro a favor de un tercero")]
    [System.Xml.Serialization.XmlEnumAttribute("07")]
    Item07,
    
    [System.ComponentModel.DescriptionAttribute("Servicios prestados al Estado a crédito")]
    [System.Xml.Serialization.XmlEnumAttribute("08")]
    Item08,
    
    [System.ComponentModel.DescriptionAttribute("Pago del servicios prestado al Estado")]
    [System.Xml.Serialization.XmlEnumAttribute("09")]
    Item09,
    
    [System.ComponentModel.DescriptionAttribute("Venta a crédito en IVA hasta 90 días (Artículo 27, LIVA)")]
    [System.Xml.Serialization.XmlEnumAttribute("10")]
    Item10,
    
    [System.ComponentModel.DescriptionAttribute("Pago de venta a crédito en IVA hasta 90 días (Artículo 27, LIVA)")]
    [System.Xml.Serialization.XmlEnumAttribute("11")]
    Item11,
    
    [System.ComponentModel.DescriptionAttribute("Venta Mercancía No Nacionalizada")]
    [System.Xml.Serialization.XmlEnumAttribute("12")]
    Item12,
    
    [System.ComponentModel.DescriptionAttribute("Venta Bienes Usados No Contribuyente")]
    [System.Xml.Serialization.XmlEnumAttribute("13")]
    Item13,
    
    [System.ComponentModel.DescriptionAttribute("Arrendamiento Operativo")]
    [System.Xml.Serialization.XmlEnumAttribute("14")]
    Item14,
    
    [System.ComponentModel.DescriptionAttribute("Arrendamiento Financiero")]
    [System.Xml.Serialization.XmlEnumAttribute("15")]
    Item15,
    
    [System.ComponentModel.DescriptionAttribute("Otros")]
    [System.Xml.Serialization.XmlEnumAttribute("99")]
    Item99,
}
