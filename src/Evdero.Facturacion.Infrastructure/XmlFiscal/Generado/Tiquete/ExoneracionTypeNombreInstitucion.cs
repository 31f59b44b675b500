using System.ComponentModel;
using System.Xml.Serialization;
#pragma warning disable 1591

namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Tiquete
{
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("ExoneracionTypeNombreInstitucion", AnonymousType=true, Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/tiqueteElectronico")]
    public enum ExoneracionTypeNombreInstitucion {
        
        [System.Xml.Serialization.XmlEnumAttribute("01")]
        [Description("Ministerio de Hacienda")]
        Item01,
        
        [System.Xml.Serialization.XmlEnumAttribute("02")]
        [Description("Ministerio de Relaciones Exteriores y Culto")]
        Item02,
        
        [System.Xml.Serialization.XmlEnumAttribute("03")]
        [Description("Ministerio de Agricultura y Ganadería")]
        Item03,
        
        [System.Xml.Serialization.XmlEnumAttribute("04")]
        [Description("Ministerio de Economía, Industria y Comercio")]
        Item04,
        
        [System.Xml.Serialization.XmlEnumAttribute("05")]
        [Description("Cruz Roja Costarricense")]
        Item05,
        
        [System.Xml.Serialization.XmlEnumAttribute("06")]
        [Description("Benemérito Cuerpo de Bomberos de Costa Rica")]
        Item06,
        
        [System.Xml.Serialization.XmlEnumAttribute("07")]
        [Description("Asociación Obras del Espíritu Santo")]
        Item07,
        
        [System.Xml.Serialization.XmlEnumAttribute("08")]
        [Description("Federación Cruzada Nacional de protección al Anciano (Fecrunapa)")]
        Item08,
        
        [System.Xml.Serialization.XmlEnumAttribute("09")]
        [Description("Escuela de Agricultura de la Región Húmeda (EARTH)")]
        Item09,
        
        [System.Xml.Serialization.XmlEnumAttribute("10")]
        [Description("Instituto Centroamericano de Administración de Empresas (INCAE)")]
        Item10,
        
        [System.Xml.Serialization.XmlEnumAttribute("11")]
        [Description("Junta de Protección Social (JPS)")]
        Item11,
        
        [System.Xml.Serialization.XmlEnumAttribute("12")]
        [Description("Autoridad Reguladora de los Servicios Públicos (Aresep)")]
        Item12,
        
        [System.Xml.Serialization.XmlEnumAttribute("99")]
        [Description("Otros")]
        Item99,
    }
}
#pragma warning restore 1591
