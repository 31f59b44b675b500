namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Factura;

/// <summary>Exoneración — tipo de documento de autorización (01–11, 99).</summary>
[System.Serializable]
[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
[System.Xml.Serialization.XmlTypeAttribute("TipoExoneracionType", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/facturaElectronica")]
[System.ComponentModel.DescriptionAttribute("Tipo de documento de exoneración o de autorización.")]
public enum TipoExoneracionType {

    [System.ComponentModel.DescriptionAttribute("Compras autorizadas por la Dirección General de Tributación")]
    [System.Xml.Serialization.XmlEnumAttribute("01")]
    Item01,

    [System.ComponentModel.DescriptionAttribute("Ventas exentas a diplomáticos")]
    [System.Xml.Serialization.XmlEnumAttribute("02")]
    Item02,

    [System.ComponentModel.DescriptionAttribute("Autorizado por Ley Especial")]
    [System.Xml.Serialization.XmlEnumAttribute("03")]
    Item03,

    [System.ComponentModel.DescriptionAttribute("Exenciones Dirección General de Hacienda Autorización Local Genérica")]
    [System.Xml.Serialization.XmlEnumAttribute("04")]
    Item04,

    [System.ComponentModel.DescriptionAttribute("Exenciones Dirección General de Hacienda Transitorio V (servicios de ingeniería, arquitectura, topografía obra civil)")]
    [System.Xml.Serialization.XmlEnumAttribute("05")]
    Item05,

    [System.ComponentModel.DescriptionAttribute("Servicios turísticos inscritos ante el Instituto Costarricense de Turismo (ICT)")]
    [System.Xml.Serialization.XmlEnumAttribute("06")]
    Item06,

    [System.ComponentModel.DescriptionAttribute("Transitorio XVII (Recolección, Clasificación, almacenamiento de Reciclaje y reutilizable)")]
    [System.Xml.Serialization.XmlEnumAttribute("07")]
    Item07,

    [System.ComponentModel.DescriptionAttribute("Exoneración a Zona Franca")]
    [System.Xml.Serialization.XmlEnumAttribute("08")]
    Item08,

    [System.ComponentModel.DescriptionAttribute("Exoneración de servicios complementarios para la exportación articulo 11 RLIVA")]
    [System.Xml.Serialization.XmlEnumAttribute("09")]
    Item09,

    [System.ComponentModel.DescriptionAttribute("Órgano de las corporaciones municipales")]
    [System.Xml.Serialization.XmlEnumAttribute("10")]
    Item10,

    [System.ComponentModel.DescriptionAttribute("Exenciones Dirección General de Hacienda Autorización de Impuesto Local Concreta")]
    [System.Xml.Serialization.XmlEnumAttribute("11")]
    Item11,

    [System.ComponentModel.DescriptionAttribute("Otros")]
    [System.Xml.Serialization.XmlEnumAttribute("99")]
    Item99,
}
