namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Factura;

/// <summary>
/// Identificación del emisor
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
[global::System.SerializableAttribute()]
[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/facturaElectronica")]
[global::System.Diagnostics.DebuggerStepThroughAttribute()]
[global::System.ComponentModel.DesignerCategoryAttribute("code")]
public class IdentificacionType
{

    /// <remarks/>
    [global::System.ComponentModel.DescriptionAttribute("Tipo de identificación: 01 Cédula Física, 02 Cédula Jurídica, 03 DIMEX, 04 NITE, 05 Ex" +
        "tranjero No Domiciliado, 06 No Contribuyente")]
    [global::System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    [global::System.Xml.Serialization.XmlElementAttribute("Tipo")]
    public IdentificacionTypeTipo Tipo { get; set; }

    /// <remarks/>
    [global::System.ComponentModel.DescriptionAttribute("Número de identificación, el contribuyente debe estar inscrito ante la Administración T" +
        "ributaria")]
    [global::System.ComponentModel.DataAnnotations.MaxLengthAttribute(20)]
    [global::System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    [global::System.Xml.Serialization.XmlElementAttribute("Numero")]
    public string Numero { get; set; }
}
