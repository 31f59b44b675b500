namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.NotaCredito;

/// <remarks/>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
[global::System.SerializableAttribute()]
[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaCreditoElectronica")]
[global::System.Diagnostics.DebuggerStepThroughAttribute()]
[global::System.ComponentModel.DesignerCategoryAttribute("code")]
public class NotaCreditoElectronicaResumenFacturaTotalDesgloseImpuesto
{

    /// <remarks/>
    [global::System.ComponentModel.DescriptionAttribute("Indicará los códigos de impuesto registrados en las líneas de detalle.")]
    [global::System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    [global::System.Xml.Serialization.XmlElementAttribute("Codigo")]
    public CodigoImpuestoType Codigo { get; set; }

    /// <remarks/>
    [global::System.Xml.Serialization.XmlElementAttribute("CodigoTarifaIVA")]
    public CodigoTarifaIvaType CodigoTarifaIva { get; set; }

    /// <remarks/>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool CodigoTarifaIvaSpecified { get; set; }

    /// <remarks/>
    [global::System.ComponentModel.DescriptionAttribute("Se obtiene de la sumatoria del monto por código de impuesto cobrado en el comprobante elect" +
        "rónico")]
    [global::System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
    [global::System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    [global::System.Xml.Serialization.XmlElementAttribute("TotalMontoImpuesto")]
    public decimal TotalMontoImpuesto { get; set; }
}
