namespace Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.XmlDsig;

/// <summary>
/// Firma XML (xmldsig-core) del comprobante. La colección <c>Signature</c> de cada raíz queda vacía al
/// serializar: FirmadorXmlXades agrega la firma XAdES después, sobre el documento.
/// </summary>
[global::System.SerializableAttribute()]
[global::System.Xml.Serialization.XmlTypeAttribute("SignatureType", Namespace="http://www.w3.org/2000/09/xmldsig#")]
[global::System.ComponentModel.DesignerCategoryAttribute("code")]
public class SignatureType
{

    /// <remarks/>
    [global::System.Xml.Serialization.XmlAttributeAttribute("Id")]
    public string Id { get; set; }
}
