namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Factura;

/// <remarks/>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
[global::System.SerializableAttribute()]
[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/facturaElectronica")]
[global::System.Diagnostics.DebuggerStepThroughAttribute()]
[global::System.ComponentModel.DesignerCategoryAttribute("code")]
public class TelefonoType
{

    /// <remarks/>
    [global::System.ComponentModel.DescriptionAttribute("Código del país")]
    [global::System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    [global::System.Xml.Serialization.XmlElementAttribute("CodigoPais")]
    public short CodigoPais { get; set; }

    /// <remarks/>
    [global::System.ComponentModel.DescriptionAttribute("Número de teléfono")]
    [global::System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "100", "99999999999999999999")]
    [global::System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    [global::System.Xml.Serialization.XmlElementAttribute("NumTelefono")]
    public decimal NumTelefono { get; set; }
}
