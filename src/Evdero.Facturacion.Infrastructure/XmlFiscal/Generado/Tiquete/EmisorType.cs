/*
 * Maps the issuer part of the tiquete XML for XmlSerializer: each property becomes the child
 * element named in its XmlElement attribute, and IdentificacionType, UbicacionType and
 * TelefonoType supply the nested parts. The length and required attributes are rules for
 * validators that read data annotations; XmlSerializer does not enforce them, so values outside
 * those limits still serialize. The email list is the only member with backing state: the
 * constructor creates it, so callers add addresses to the list they get rather than assigning a
 * new one.
 */
namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Tiquete;

/// <summary>
/// Donde se consignan los datos del obligado tributario que emite el comprobanteelectrónico
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
[global::System.SerializableAttribute()]
[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/tiqueteElectronico")]
[global::System.Diagnostics.DebuggerStepThroughAttribute()]
[global::System.ComponentModel.DesignerCategoryAttribute("code")]
public class EmisorType
{

    /// <remarks/>
    [global::System.ComponentModel.DescriptionAttribute("Nombre o razon social")]
    [global::System.ComponentModel.DataAnnotations.MinLengthAttribute(5)]
    [global::System.ComponentModel.DataAnnotations.MaxLengthAttribute(100)]
    [global::System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=false)]
    [global::System.Xml.Serialization.XmlElementAttribute("Nombre")]
    public string Nombre { get; set; }

    /// <remarks/>
    [global::System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    [global::System.Xml.Serialization.XmlElementAttribute("Identificacion")]
    public IdentificacionType Identificacion { get; set; }

    /// <remarks/>
    [global::System.ComponentModel.DescriptionAttribute("Campo condicional. Se convierte en carácter obligatorio cuando se estén facturando códig" +
        "osCAByS de bebidas alcohólicas según la Ley 8707. Contiene los datos del número" +
        " de registro de bebidas alcohólicas, suministrado por la Dirección General de A" +
        "duanas")]
    [global::System.ComponentModel.DataAnnotations.MaxLengthAttribute(12)]
    [global::System.Xml.Serialization.XmlElementAttribute("Registrofiscal8707")]
    public string Registrofiscal8707 { get; set; }

    /// <remarks/>
    [global::System.ComponentModel.DescriptionAttribute("En caso de que se cuente con nombre comercial debe indicarse")]
    [global::System.ComponentModel.DataAnnotations.MinLengthAttribute(3)]
    [global::System.ComponentModel.DataAnnotations.MaxLengthAttribute(80)]
    [global::System.Xml.Serialization.XmlElementAttribute("NombreComercial")]
    public string NombreComercial { get; set; }

    /// <remarks/>
    [global::System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    [global::System.Xml.Serialization.XmlElementAttribute("Ubicacion")]
    public UbicacionType Ubicacion { get; set; }

    /// <remarks/>
    [global::System.Xml.Serialization.XmlElementAttribute("Telefono")]
    public TelefonoType Telefono { get; set; }

    /// <remarks/>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    private global::System.Collections.ObjectModel.Collection<string> _correoElectronico;

    /// <remarks/>
    [global::System.ComponentModel.DescriptionAttribute("Debe cumplir con la siguiente estructura: \\s*\\w+([-+.\']\\w+)*@\\w+([-.]\\w+)*\\.\\w+([" +
        "-.]\\w+)*\\s*")]
    [global::System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
    [global::System.Xml.Serialization.XmlElementAttribute("CorreoElectronico")]
    public global::System.Collections.ObjectModel.Collection<string> CorreoElectronico {
        // Returns the same list instance every time, so XmlSerializer, when reading, adds each
        // CorreoElectronico element to this list.
        get {
            return this._correoElectronico;
        }
        // Private so code outside the class cannot replace or null the list; every change goes
        // through Add or Remove on the instance the getter returns.
        private set {
            this._correoElectronico = value;
        }
    }

    /// <remarks/>
    public EmisorType() {
        // Creating the list here keeps CorreoElectronico non-null from construction; while it
        // stays empty, no CorreoElectronico element is written.
        this._correoElectronico = new global::System.Collections.ObjectModel.Collection<string>();
    }
}
