namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Factura;

[System.Serializable()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute("ReceptorType", Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/facturaElectronica")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public class ReceptorType {
    /// <summary>
    /// Nombre o razon social
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("Nombre")]
    [System.ComponentModel.Description("Nombre o razon social")]
    [System.ComponentModel.DataAnnotations.MinLengthAttribute(3)]
    [System.ComponentModel.DataAnnotations.MaxLengthAttribute(100)]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=false)]
    public string Nombre { get; set; }
    
    [System.Xml.Serialization.XmlElementAttribute("Identificacion")]
    [System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    public IdentificacionType Identificacion { get; set; }
    
    /// <summary>
    /// En caso de que se cuente con nombre comercial debe indicarse
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("NombreComercial")]
    [System.ComponentModel.Description("En caso de que se cuente con nombre comercial debe indicarse")]
    [System.ComponentModel.DataAnnotations.MinLengthAttribute(3)]
    [System.ComponentModel.DataAnnotations.MaxLengthAttribute(80)]
    public string NombreComercial { get; set; }
    
    [System.Xml.Serialization.XmlElementAttribute("Ubicacion")]
    public UbicacionType Ubicacion { get; set; }
    
    /// <summary>
    /// Campo para incluir la direccion del extranjero, en caso de requerirse.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("OtrasSenasExtranjero")]
    [System.ComponentModel.Description("Campo para incluir la direccion del extranjero, en caso de requerirse.")]
    [System.ComponentModel.DataAnnotations.MinLengthAttribute(5)]
    [System.ComponentModel.DataAnnotations.MaxLengthAttribute(300)]
    public string OtrasSenasExtranjero { get; set; }
    
    [System.Xml.Serialization.XmlElementAttribute("Telefono")]
    public TelefonoType Telefono { get; set; }
    
    /// <summary>
    /// Este campo será de condición obligatoria, cuando el cliente lo requiera. Debe cumplir con la siguiente estructura: \s*\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*\s*
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("CorreoElectronico")]
    [System.ComponentModel.Description("Este campo será de condición obligatoria, cuando el cliente lo requiera. Debe cumplir con la siguiente estructura: \\s*\\w+([-+.\u0027]\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*\\s*")]
    [System.ComponentModel.DataAnnotations.MaxLengthAttribute(160)]
    public string CorreoElectronico { get; set; }
    }
