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
public class ReceptorType {
    /// <summary>
    ///Nombre o razon social
    ///</summary>
    [XmlElement("Nombre")]
    [MinLength(3)]
    [MaxLength(100)]
    [Required(AllowEmptyStrings = false)]
    [Description("Nombre o razon social")]
    public string Nombre { get; set; }

    [XmlElement("Identificacion")]
    public IdentificacionType Identificacion { get; set; }

    /// <summary>
    ///En caso de que se cuente con nombre comercial debe indicarse 
    ///</summary>
    [XmlElement("NombreComercial")]
    [MinLength(3)]
    [MaxLength(80)]
    [Description("En caso de que se cuente con nombre comercial debe indicarse")]
    public string NombreComercial { get; set; }

    [XmlElement("Ubicacion")]
    public UbicacionType Ubicacion { get; set; }

    /// <summary>
    ///Campo para incluir la direccion del extranjero, en caso de requerirse.
    ///</summary>
    [XmlElement("OtrasSenasExtranjero")]
    [MinLength(5)]
    [MaxLength(300)]
    [Description("Campo para incluir la direccion del extranjero, en caso de requerirse.")]
    public string OtrasSenasExtranjero { get; set; }

    [XmlElement("Telefono")]
    public TelefonoType Telefono { get; set; }

    /// <summary>
    ///Este campo será de condición obligatoria, cuando el cliente lo requiera.
    ///Debe cumplir con la siguiente estructura: \s*\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*\s* 
    ///</summary>
    [XmlElement("CorreoElectronico")]
    [MaxLength(160)]
    [Description(@"Este campo será de condición obligatoria, cuando el cliente lo requiera. Debe cumplir con la siguiente estructura: \s*\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*\s*")]
    public string CorreoElectronico { get; set; }
}
