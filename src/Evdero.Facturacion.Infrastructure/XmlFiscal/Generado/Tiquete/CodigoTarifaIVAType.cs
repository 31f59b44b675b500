using System.ComponentModel;
using System.Xml.Serialization;
#pragma warning disable 1591

namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Tiquete
{
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("CodigoTarifaIVAType", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/tiqueteElectronico")]
    [System.ComponentModel.DescriptionAttribute("Cuando se trata del IVA las tarifas y códigos a utilizar son las siguientes")]
    public enum CodigoTarifaIvaType {
        
        [System.Xml.Serialization.XmlEnumAttribute("01")]
        [Description("Tarifa 0% (Artículo 32, num 1, RLIVA)")]
        Item01,
        
        [System.Xml.Serialization.XmlEnumAttribute("02")]
        [Description("Tarifa reducida 1%")]
        Item02,
        
        [System.Xml.Serialization.XmlEnumAttribute("03")]
        [Description("Tarifa reducida 2%")]
        Item03,
        
        [System.Xml.Serialization.XmlEnumAttribute("04")]
        [Description("Tarifa reducida 4%")]
        Item04,
        
        [System.Xml.Serialization.XmlEnumAttribute("05")]
        [Description("Transitorio 0%")]
        Item05,
        
        [System.Xml.Serialization.XmlEnumAttribute("06")]
        [Description("Transitorio 4%")]
        Item06,
        
        [System.Xml.Serialization.XmlEnumAttribute("07")]
        [Description("Tarifa transitoria 8%")]
        Item07,
        
        [System.Xml.Serialization.XmlEnumAttribute("08")]
        [Description("Tarifa general 13%")]
        Item08,
        
        [System.Xml.Serialization.XmlEnumAttribute("09")]
        [Description("Tarifa reducida 0.5%")]
        Item09,
        
        [System.Xml.Serialization.XmlEnumAttribute("10")]
        [Description("Tarifa Exenta")]
        Item10,
        
        [System.Xml.Serialization.XmlEnumAttribute("11")]
        [Description("Tarifa 0% sin derecho a crédito")]
        Item11,
    }
}
#pragma warning restore 1591
