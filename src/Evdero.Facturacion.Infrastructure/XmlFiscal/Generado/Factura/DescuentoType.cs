namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Factura;

[System.Serializable()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("DescuentoType", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/facturaElectronica")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public class DescuentoType {
    /// <summary>
    /// Monto de descuento concedido. Este campo será de condición obligatoria, cuando se indique un descuento, en el campo "Código del descuento"
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("MontoDescuento")]
    [System.ComponentModel.Description("Monto de descuento concedido. Este campo será de condición obligatoria, cuando se indique un descuento, en el campo \"Código del descuento\"")]
    [System.ComponentModel.DataAnnotations.RangeAttribute(typeof(decimal), "0", "9999999999999.99999")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    public decimal MontoDescuento { get; set; }
    
    /// <summary>
    /// Este campo será de condición obligatoria, cuando se incluya información en el campo "monto de descuentos concedidos"
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("CodigoDescuento")]
    [System.ComponentModel.Description("Este campo será de condición obligatoria, cuando se incluya información en el campo \"monto de descuentos concedidos\"")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    public CodigoDescuentoType CodigoDescuento { get; set; }
    
    /// <summary>
    /// Será obligatorio en caso de utilizar el código 99 de "Otros" de la nota 20. Se debe describir puntualmente el descuento utilizado
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("CodigoDescuentoOTRO")]
    [System.ComponentModel.Description("Será obligatorio en caso de utilizar el código 99 de \"Otros\" de la nota 20. Se debe describir puntualmente el descuento utilizado")]
    [System.ComponentModel.DataAnnotations.MinLengthAttribute(5)]
    [System.ComponentModel.DataAnnotations.MaxLengthAttribute(100)]
    public string CodigoDescuentoOtro { get; set; }
    
    /// <summary>
    /// Naturaleza del descuento, que es obligatorio si existe descuento
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("NaturalezaDescuento")]
    [System.ComponentModel.Description("Naturaleza del descuento, que es obligatorio si existe descuento")]
    [System.ComponentModel.DataAnnotations.MinLengthAttribute(3)]
    [System.ComponentModel.DataAnnotations.MaxLengthAttribute(80)]
    public string NaturalezaDescuento { get; set; }
    }
