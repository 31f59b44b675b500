namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Factura;

[System.Serializable()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("CodigoType", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/facturaElectronica")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public class CodigoType {
    /// <summary>
    /// Será obligatorio para las líneas de detalle que utilicen uno de los códigos de producto/servicio de "surtidos" que estén habilitados en el CAByS. En el caso de la inclusión de paquetes, surtidos o combos, entendidos como la combinación de más de dos productos con diferentes códigos de producto/servicio, se debe seleccionar el código 03 "Código del producto asignado por la industria" de la nota 12 e incluir en el campo "código" el respectivo código "SKU", GTIN o equivalentes, con el que el paquete este identificado en la industria. Estos códigos deben ser verificables en los catálogos disponibles en la industria.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("Tipo")]
    [System.ComponentModel.Description("Será obligatorio para las líneas de detalle que utilicen uno de los códigos de producto/servicio de \"surtidos\" que estén habilitados en el CAByS. En el caso de la inclusión de paquetes, surtidos o combos, entendidos como la combinación de más de dos productos con diferentes códigos de producto/servicio, se debe seleccionar el código 03 \"Código del producto asignado por la industria\" de la nota 12 e incluir en el campo \"código\" el respectivo código \"SKU\", GTIN o equivalentes, con el que el paquete este identificado en la industria. Estos códigos deben ser verificables en los catálogos disponibles en la industria.")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    public CodigoTypeTipo Tipo { get; set; }
    
    /// <summary>
    /// Será obligatorio para las líneas de detalle que utilicen uno de los códigos de producto/servicio de "surtidos" que estén habilitados en el CAByS.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("Codigo")]
    [System.ComponentModel.Description("Será obligatorio para las líneas de detalle que utilicen uno de los códigos de producto/servicio de \"surtidos\" que estén habilitados en el CAByS.")]
    [System.ComponentModel.DataAnnotations.MaxLengthAttribute(20)]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    public string Codigo { get; set; }
    }
