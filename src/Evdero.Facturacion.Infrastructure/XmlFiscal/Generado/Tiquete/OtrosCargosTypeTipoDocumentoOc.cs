using System.ComponentModel;
using System.Xml.Serialization;
#pragma warning disable 1591

namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Tiquete
{
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("OtrosCargosTypeTipoDocumentoOc", AnonymousType=true, Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/tiqueteElectronico")]
    public enum OtrosCargosTypeTipoDocumentoOc {
        
        [System.Xml.Serialization.XmlEnumAttribute("01")]
        [Description("Contribución parafiscal")]
        Item01,
        
        [System.Xml.Serialization.XmlEnumAttribute("02")]
        [Description("Timbre de la Cruz Roja")]
        Item02,
        
        [System.Xml.Serialization.XmlEnumAttribute("03")]
        [Description("Timbre de Benemérito Cuerpo de Bomberos de Costa Rica")]
        Item03,
        
        [System.Xml.Serialization.XmlEnumAttribute("04")]
        [Description("Cobro de un tercero")]
        Item04,
        
        [System.Xml.Serialization.XmlEnumAttribute("05")]
        [Description("Costos de Exportación")]
        Item05,
        
        [System.Xml.Serialization.XmlEnumAttribute("06")]
        [Description("Impuesto de servicio 10%")]
        Item06,
        
        [System.Xml.Serialization.XmlEnumAttribute("07")]
        [Description("Timbre de Colegios Profesionales")]
        Item07,
        
        [System.Xml.Serialization.XmlEnumAttribute("08")]
        [Description("Depósitos de Garantía")]
        Item08,
        
        [System.Xml.Serialization.XmlEnumAttribute("09")]
        [Description("Multas o Penalizaciones")]
        Item09,
        
        [System.Xml.Serialization.XmlEnumAttribute("10")]
        [Description("Intereses Moratorios")]
        Item10,
        
        [System.Xml.Serialization.XmlEnumAttribute("99")]
        [Description("Otros Cargos")]
        Item99,
    }
}
#pragma warning restore 1591
