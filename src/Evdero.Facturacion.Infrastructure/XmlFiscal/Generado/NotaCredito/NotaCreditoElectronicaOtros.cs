/*
 * Holds free-form extra content attached to a credit note: two lists of entries, each a text value
 * with an optional codigo attribute. Both lists are created in the constructor and are only read
 * from outside. XmlSerializer fills them through the getters, and each Specified flag is derived
 * from its list's Count, so an empty list produces no element.
 */
namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.NotaCredito;

/// <remarks/>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1270.0")]
[global::System.SerializableAttribute()]
[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/notaCreditoElectronica")]
[global::System.Diagnostics.DebuggerStepThroughAttribute()]
[global::System.ComponentModel.DesignerCategoryAttribute("code")]
public class NotaCreditoElectronicaOtros
{

    /// <remarks/>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    private global::System.Collections.ObjectModel.Collection<NotaCreditoElectronicaOtrosOtroTexto> _otroTexto;

    /// <remarks/>
    [global::System.ComponentModel.DescriptionAttribute("Elemento opcional que se puede utilizar para almacenar texto.")]
    [global::System.Xml.Serialization.XmlElementAttribute("OtroTexto")]
    public global::System.Collections.ObjectModel.Collection<NotaCreditoElectronicaOtrosOtroTexto> OtroTexto {
        get {
            return this._otroTexto;
        }
        // Private, so the instance the constructor made is the one that callers and the serializer
        // add entries to.
        private set {
            this._otroTexto = value;
        }
    }

    /// <remarks/>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool OtroTextoSpecified {
        get {
            // Becomes true once a single OtroTexto entry is added. A fresh object returns false,
            // so no OtroTexto element is written for it.
            return (0 < this.OtroTexto.Count);
        }
    }

    /// <remarks/>
    public NotaCreditoElectronicaOtros() {
        // Allocating both lists here keeps the Count checks in the two Specified getters from
        // throwing on a new object.
        this._otroTexto = new global::System.Collections.ObjectModel.Collection<NotaCreditoElectronicaOtrosOtroTexto>();
        this._otroContenido = new global::System.Collections.ObjectModel.Collection<NotaCreditoElectronicaOtrosOtroContenido>();
    }

    /// <remarks/>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    private global::System.Collections.ObjectModel.Collection<NotaCreditoElectronicaOtrosOtroContenido> _otroContenido;

    /// <remarks/>
    [global::System.ComponentModel.DescriptionAttribute("Elemento opcional que se puede utilizar para almacenar texto.")]
    [global::System.Xml.Serialization.XmlElementAttribute("OtroContenido")]
    public global::System.Collections.ObjectModel.Collection<NotaCreditoElectronicaOtrosOtroContenido> OtroContenido {
        get {
            return this._otroContenido;
        }
        private set {
            this._otroContenido = value;
        }
    }

    /// <remarks/>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool OtroContenidoSpecified {
        get {
            // The same rule applies to OtroContenido: zero entries means the element is left out.
            return (0 < this.OtroContenido.Count);
        }
    }
}
