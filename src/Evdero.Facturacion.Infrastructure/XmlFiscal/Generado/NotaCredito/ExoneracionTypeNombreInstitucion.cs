using System.Xml.Serialization;

namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.NotaCredito;

[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaCreditoElectronica", AnonymousType=true)]
public enum ExoneracionTypeNombreInstitucion {
    
    [System.ComponentModel.DescriptionAttribute("Ministerio de Hacienda")]
    [System.Xml.Serialization.XmlEnumAttribute("01")]
    Item01,
    
    [System.ComponentModel.DescriptionAttribute("Ministerio de Relaciones Exteriores y Culto")]
    [System.Xml.Serialization.XmlEnumAttribute("02")]
    Item02,
    
    [System.ComponentModel.DescriptionAttribute("Ministerio de Agricultura y Ganadería")]
    [System.Xml.Serialization.XmlEnumAttribute("03")]
    Item03,
    
    [System.ComponentModel.DescriptionAttribute("Ministerio de Economía, Industria y Comercio")]
    [System.Xml.Serialization.XmlEnumAttribute("04")]
    Item04,
    
    [System.ComponentModel.DescriptionAttribute("Cruz Roja Costarricense")]
    [System.Xml.Serialization.XmlEnumAttribute("05")]
    Item05,
    
    [System.ComponentModel.DescriptionAttribute("Benemérito Cuerpo de Bomberos de Costa Rica")]
    [System.Xml.Serialization.XmlEnumAttribute("06")]
    Item06,
    
    [System.ComponentModel.DescriptionAttribute("Asociación Obras del Espíritu Santo")]
    [System.Xml.Serialization.XmlEnumAttribute("07")]
    Item07,
    
    [System.ComponentModel.DescriptionAttribute("Federación Cruzada Nacional de protección al Anciano (Fecrunapa)")]
    [System.Xml.Serialization.XmlEnumAttribute("08")]
    Item08,
    
    [System.ComponentModel.DescriptionAttribute("Escuela de Agricultura de la Región Húmeda (EARTH)")]
    [System.Xml.Serialization.XmlEnumAttribute("09")]
    Item09,
    
    [System.ComponentModel.DescriptionAttribute("Instituto Centroamericano de Administración de Empresas (INCAE)")]
    [System.Xml.Serialization.XmlEnumAttribute("10")]
    Item10,
    
    [System.ComponentModel.DescriptionAttribute("Junta de Protección Social (JPS)")]
    [System.Xml.Serialization.XmlEnumAttribute("11")]
    Item11,
    
    [System.ComponentModel.DescriptionAttribute("Autoridad Reguladora de los Servicios Públicos (Aresep)")]
    [System.Xml.Serialization.XmlEnumAttribute("12")]
    Item12,
    
    [System.ComponentModel.DescriptionAttribute("Otros")]
    [System.Xml.Serialization.XmlEnumAttribute("99")]
    Item99,
}
