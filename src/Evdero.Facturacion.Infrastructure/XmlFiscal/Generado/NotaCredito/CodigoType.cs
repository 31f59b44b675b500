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
public class CodigoType {
    /// <summary>
    ///Será obligatorio para las líneas de detalle que utilicen uno de los códigos de producto/servicio de &quot;surtidos&quot; que estén habilitados en el CAByS. En el caso de la inclusión de paquetes, surtidos o combos, entendidos como la combinación de más de dos productos con diferentes códigos de producto/servicio, se debe seleccionar el código 03 &quot;Código del producto asignado por la industria&quot; de la nota 12
    ///e incluir en el campo &quot;código&quot; el respectivo código &quot;SKU&quot;, GTIN o equivalentes, con el que el paquete este identificado en la industria. Estos códigos deben ser verificables en los catálogos disponibles en la industria.
    ///</summary>
    [XmlElement("Tipo")]
    [Required(AllowEmptyStrings = true)]
    [Description("Será obligatorio para las líneas de detalle que utilicen uno de los códigos de producto/servicio de \"surtidos\" que estén habilitados en el CAByS. En el caso de la inclusión de paquetes, surtidos o combos, entendidos como la combinación de más de dos productos con diferentes códigos de producto/servicio, se debe seleccionar el código 03 \"Código del producto asignado por la industria\" de la nota 12 e incluir en el campo \"código\" el respectivo código \"SKU\", GTIN o equivalentes, con el que el paquete este identificado en la industria. Estos códigos deben ser verificables en los catálogos disponibles en la industria.")]
    public CodigoTypeTipo Tipo { get; set; }

    [XmlElement("Codigo")]
    [MaxLength(20)]
    [Required(AllowEmptyStrings = true)]
    [Description("Será obligatorio para las líneas de detalle que utilicen uno de los códigos de producto/servicio de “surtidos” que estén habilitados en el CAByS.")]
    public string Codigo { get; set; }
}
