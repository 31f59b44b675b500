using System.ComponentModel;
using System.Xml.Serialization;
#pragma warning disable 1591

namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Tiquete
{
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("IdentificacionTypeTipo", AnonymousType=true, Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/tiqueteElectronico")]
    public enum IdentificacionTypeTipo {
        
        [System.Xml.Serialization.XmlEnumAttribute("01")]
        [Description("Cedula Fisica")]
        Item01,
        
        [System.Xml.Serialization.XmlEnumAttribute("02")]
        [Description("Cedula Juridica")]
        Item02,
        
        [System.Xml.Serialization.XmlEnumAttribute("03")]
        [Description("DIMEX")]
        Item03,
        
        [System.Xml.Serialization.XmlEnumAttribute("04")]
        [Description("NITE")]
        Item04,
        
        [System.Xml.Serialization.XmlEnumAttribute("05")]
        [Description("Extranjero no domiciliado")]
        Item05,
        
        [System.Xml.Serialization.XmlEnumAttribute("06")]
        [Description("No Contribuyente")]
        Item06,
    }
}
#pragma warning restore 1591
