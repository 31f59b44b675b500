using System.ComponentModel;
using System.Xml.Serialization;
#pragma warning disable 1591

namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Tiquete
{
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("CodigoReferenciaType", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/tiqueteElectronico")]
    public enum CodigoReferenciaType {
        
        [System.Xml.Serialization.XmlEnumAttribute("01")]
        [Description("Anula documento de referencia")]
        Item01,
        
        [System.Xml.Serialization.XmlEnumAttribute("02")]
        [Description("Corrige texto de ocumento de referencia")]
        Item02,
        
        [System.Xml.Serialization.XmlEnumAttribute("04")]
        [Description("Referencia a otro documento")]
        Item04,
        
        [System.Xml.Serialization.XmlEnumAttribute("05")]
        [Description("Sustituye comprobante provisional por contigencia")]
        Item05,
        
        [System.Xml.Serialization.XmlEnumAttribute("06")]
        [Description("Devolución de mercancía")]
        Item06,
        
        [System.Xml.Serialization.XmlEnumAttribute("07")]
        [Description("Sustituye comprobante electrónico")]
        Item07,
        
        [System.Xml.Serialization.XmlEnumAttribute("08")]
        [Description("Factura Endosada")]
        Item08,
        
        [System.Xml.Serialization.XmlEnumAttribute("09")]
        [Description("Nota de crédito financiera")]
        Item09,
        
        [System.Xml.Serialization.XmlEnumAttribute("10")]
        [Description("Nota de débito financiera")]
        Item10,
        
        [System.Xml.Serialization.XmlEnumAttribute("11")]
        [Description("Proveedor No Domiciliado")]
        Item11,
        
        [System.Xml.Serialization.XmlEnumAttribute("12")]
        [Description("Crédito por exoneración posterior a la facturación")]
        Item12,
        
        [System.Xml.Serialization.XmlEnumAttribute("13")]
        [Description("Anula documento de referencia por error material")]
        Item13,
        
        [System.Xml.Serialization.XmlEnumAttribute("14")]
        [Description("Corrige monto por error material")]
        Item14,
        
        [System.Xml.Serialization.XmlEnumAttribute("15")]
        [Description("Sustituye comprobante electrónico por error material")]
        Item15,
        
        [System.Xml.Serialization.XmlEnumAttribute("16")]
        [Description("Sustituye comprobante electrónico rechazado")]
        Item16,
        
        [System.Xml.Serialization.XmlEnumAttribute("99")]
        [Description("Otros")]
        Item99,
    }
}
#pragma warning restore 1591
