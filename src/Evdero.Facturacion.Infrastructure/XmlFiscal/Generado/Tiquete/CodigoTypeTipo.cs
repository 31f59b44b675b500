using System.ComponentModel;
using System.Xml.Serialization;
#pragma warning disable 1591

namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Tiquete
{
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("CodigoTypeTipo", AnonymousType=true, Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/tiqueteElectronico")]
    public enum CodigoTypeTipo {
        
        [System.Xml.Serialization.XmlEnumAttribute("01")]
        [Description("Código del producto del vendedor")]
        Item01,
        
        [System.Xml.Serialization.XmlEnumAttribute("02")]
        [Description("Código del producto del comprador")]
        Item02,
        
        [System.Xml.Serialization.XmlEnumAttribute("03")]
        [Description("código del producto asignado por la industria")]
        Item03,
        
        [System.Xml.Serialization.XmlEnumAttribute("04")]
        [Description("código de uso interno")]
        Item04,
        
        [System.Xml.Serialization.XmlEnumAttribute("99")]
        [Description("Otros")]
        Item99,
    }
}
#pragma warning restore 1591
