using System.Xml.Serialization;

namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.NotaCredito;

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaCreditoElectronica", AnonymousType=true)]
public enum NotaCreditoElectronicaDetalleServicioLineaDetalleDetalleSurtidoLineaDetalleSurtidoIvaCobradoFabricaSurtido {
    
    [System.ComponentModel.DescriptionAttribute("Venta de bienes con IVA según el sistema especial de determinación de IVA a nivel" +
        " de fábrica (Se utiliza cuando se está cobrando el IVA a nivel de fábrica")]
    [System.Xml.Serialization.XmlEnumAttribute("01")]
    Item01,
    
    [System.ComponentModel.DescriptionAttribute("Ventas exentas según el sistema especial de determinación de IVA a nivel de fábri" +
        "ca, mayorista y aduanas (se utiliza cuando el producto se encuentra exento ya qu" +
        "e el bien soporto el cobro de impuestos a nivel de fábrica).")]
    [System.Xml.Serialization.XmlEnumAttribute("02")]
    Item02,
}
