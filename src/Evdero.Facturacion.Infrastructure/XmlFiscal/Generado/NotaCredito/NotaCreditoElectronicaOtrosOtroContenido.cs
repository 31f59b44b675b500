namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.NotaCredito;

/// <remarks/>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
[global::System.SerializableAttribute()]
[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaCreditoElectronica")]
[global::System.Diagnostics.DebuggerStepThroughAttribute()]
[global::System.ComponentModel.DesignerCategoryAttribute("code")]
public class NotaCreditoElectronicaOtrosOtroContenido
{

    /// <remarks/>
    [global::System.ComponentModel.DataAnnotations.MaxLengthAttribute(500)]
    [global::System.Xml.Serialization.XmlTextAttribute()]
    public string Value { get; set; }

    /// <remarks/>
    [global::System.ComponentModel.DescriptionAttribute("Código opcional para facilitar la identificación del elemento.")]
    [global::System.Xml.Serialization.XmlAttributeAttribute("codigo")]
    public string Codigo { get; set; }
}
