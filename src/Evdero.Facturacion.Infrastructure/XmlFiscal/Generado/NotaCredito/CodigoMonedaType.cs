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
public class CodigoMonedaType {
    /// <summary>
    ///Código de la moneda
    ///</summary>
    [XmlElement("CodigoMoneda")]
    [Required(AllowEmptyStrings = true)]
    [Description("Código de la moneda")]
    public CodigoMonedaTypeCodigoMoneda CodigoMoneda { get; set; }

    /// <summary>
    ///Tipo de cambio
    ///</summary>
    [XmlElement("TipoCambio")]
    [Required(AllowEmptyStrings = true)]
    [Range(typeof(decimal), "0", "9999999999999.99999")]
    [Description("Tipo de cambio")]
    public decimal TipoCambio { get; set; }
}
