namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Factura;

[System.Serializable()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("CodigoMonedaType", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/facturaElectronica")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public class CodigoMonedaType {
    /// <summary>
    /// Código de la moneda
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("CodigoMoneda")]
    [System.ComponentModel.Description("Código de la moneda")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    public CodigoMonedaTypeCodigoMoneda CodigoMoneda { get; set; }
    
    /// <summary>
    /// Tipo de cambio
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("TipoCambio")]
    [System.ComponentModel.Description("Tipo de cambio")]
    [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    public decimal TipoCambio { get; set; }
    }
