using System.Xml.Serialization;

namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.NotaCredito;

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaCreditoElectronica")]
public enum CodigoReferenciaType {
    
    [System.ComponentModel.DescriptionAttribute("Anula documento de referencia")]
    [System.Xml.Serialization.XmlEnumAttribute("01")]
    Item01,
    
    [System.ComponentModel.DescriptionAttribute("Corrige texto de ocumento de referencia")]
    [System.Xml.Serialization.XmlEnumAttribute("02")]
    Item02,
    
    [System.ComponentModel.DescriptionAttribute("Referencia a otro documento")]
    [System.Xml.Serialization.XmlEnumAttribute("04")]
    Item04,
    
    [System.ComponentModel.DescriptionAttribute("Sustituye comprobante provisional por contigencia")]
    [System.Xml.Serialization.XmlEnumAttribute("05")]
    Item05,
    
    [System.ComponentModel.DescriptionAttribute("Devolución de mercancía")]
    [System.Xml.Serialization.XmlEnumAttribute("06")]
    Item06,
    
    [System.ComponentModel.DescriptionAttribute("Sustituye comprobante electrónico")]
    [System.Xml.Serialization.XmlEnumAttribute("07")]
    Item07,
    
    [System.ComponentModel.DescriptionAttribute("Factura Endosada")]
    [System.Xml.Serialization.XmlEnumAttribute("08")]
    Item08,
    
    [System.ComponentModel.DescriptionAttribute("Nota de crédito financiera")]
    [System.Xml.Serialization.XmlEnumAttribute("09")]
    Item09,
    
    [System.ComponentModel.DescriptionAttribute("Nota de débito financiera")]
    [System.Xml.Serialization.XmlEnumAttribute("10")]
    Item10,
    
    [System.ComponentModel.DescriptionAttribute("Proveedor No Domiciliado")]
    [System.Xml.Serialization.XmlEnumAttribute("11")]
    Item11,
    
    [System.ComponentModel.DescriptionAttribute("Crédito por exoneración posterior a la facturación")]
    [System.Xml.Serialization.XmlEnumAttribute("12")]
    Item12,
    
    [System.ComponentModel.DescriptionAttribute("Anula documento de referencia por error material")]
    [System.Xml.Serialization.XmlEnumAttribute("13")]
    Item13,
    
    [System.ComponentModel.DescriptionAttribute("Corrige monto por error material")]
    [System.Xml.Serialization.XmlEnumAttribute("14")]
    Item14,
    
    [System.ComponentModel.DescriptionAttribute("Sustituye comprobante electrónico por error material")]
    [System.Xml.Serialization.XmlEnumAttribute("15")]
    Item15,
    
    [System.ComponentModel.DescriptionAttribute("Sustituye comprobante electrónico rechazado")]
    [System.Xml.Serialization.XmlEnumAttribute("16")]
    Item16,
    
    [System.ComponentModel.DescriptionAttribute("Otros")]
    [System.Xml.Serialization.XmlEnumAttribute("99")]
    Item99,
}
