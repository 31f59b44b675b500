using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.NotaCredito;

[Serializable]
[XmlType(AnonymousType=false, Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaCreditoElectronica")]
[GeneratedCode("XmlSchemaClassGenerator", "3.0.1270.0")]
[DesignerCategory("code")]
[DebuggerStepThrough()]
public class DescuentoType {
    /// <summary>
    ///Monto de descuento concedido. Este campo será de condición obligatoria, cuando se indique un descuento, en el campo &quot;Código del descuento&quot;
    ///</summary>
    [XmlElement("MontoDescuento")]
    [Required(AllowEmptyStrings = true)]
    [Range(typeof(decimal), "0", "9999999999999.99999")]
    [Description("Monto de descuento concedido. Este campo será de condición obligatoria, cuando se indique un descuento, en el campo \"Código del descuento\"")]
    public decimal MontoDescuento { get; set; }

    /// <summary>
    ///Este campo será de condición obligatoria, cuando se incluya información en el campo &quot;monto de descuentos concedidos&quot;
    ///</summary>
    [XmlElement("CodigoDescuento")]
    [Required(AllowEmptyStrings = true)]
    [Description("Este campo será de condición obligatoria, cuando se incluya información en el campo \"monto de descuentos concedidos\"")]
    public CodigoDescuentoType CodigoDescuento { get; set; }

    /// <summary>
    ///Será obligatorio en caso de utilizar el código 99 de &quot;Otros&quot; de la nota 20. Se debe describir puntualmente el descuento utilizado
    ///</summary>
    [XmlElement("CodigoDescuentoOTRO")]
    [MinLength(5)]
    [MaxLength(100)]
    [Description("Será obligatorio en caso de utilizar el código 99 de \"Otros\" de la nota 20. Se debe describir puntualmente el descuento utilizado")]
    public string CodigoDescuentoOtro { get; set; }

    /// <summary>
    ///Naturaleza del descuento, que es obligatorio si existe descuento
    ///</summary>
    [XmlElement("NaturalezaDescuento")]
    [MinLength(3)]
    [MaxLength(80)]
    [Description("Naturaleza del descuento, que es obligatorio si existe descuento")]
    public string NaturalezaDescuento { get; set; }
}
