namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Factura;

/// <remarks/>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
[global::System.SerializableAttribute()]
[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/facturaElectronica")]
[global::System.Diagnostics.DebuggerStepThroughAttribute()]
[global::System.ComponentModel.DesignerCategoryAttribute("code")]
public class UbicacionType
{

    /// <remarks/>
    [global::System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\d")]
    [global::System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    [global::System.Xml.Serialization.XmlElementAttribute("Provincia")]
    public byte Provincia { get; set; }

    /// <remarks/>
    [global::System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\d\\d")]
    [global::System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    [global::System.Xml.Serialization.XmlElementAttribute("Canton")]
    public byte Canton { get; set; }

    /// <remarks/>
    [global::System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\d\\d")]
    [global::System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    [global::System.Xml.Serialization.XmlElementAttribute("Distrito")]
    public byte Distrito { get; set; }

    /// <remarks/>
    [global::System.ComponentModel.DataAnnotations.MinLengthAttribute(5)]
    [global::System.ComponentModel.DataAnnotations.MaxLengthAttribute(50)]
    [global::System.Xml.Serialization.XmlElementAttribute("Barrio")]
    public string Barrio { get; set; }

    /// <remarks/>
    [global::System.ComponentModel.DataAnnotations.MinLengthAttribute(5)]
    [global::System.ComponentModel.DataAnnotations.MaxLengthAttribute(250)]
    [global::System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=false)]
    [global::System.Xml.Serialization.XmlElementAttribute("OtrasSenas")]
    public string OtrasSenas { get; set; }
}
