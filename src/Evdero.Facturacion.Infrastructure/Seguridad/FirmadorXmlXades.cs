/*
 * Produces an enveloped XAdES signature over an XML document with the RSA key from a PKCS#12
 * container, and returns the signed bytes or a coded failure. Firmar opens the container and turns
 * load or signing exceptions into Result failures. FirmarInterno parses the XML and builds the
 * XAdES QualifyingProperties through the Construir helpers. It then signs two references: the
 * whole document and the SignedProperties block. The nested SignedXml subclass lets the
 * SignedProperties Id resolve while that block lives only inside the signature's ds:Object. The
 * chosen digest algorithm drives the reference digests, the certificate digest and the RSA
 * signature method, while the policy hash is always declared as SHA-256.
 */
using System;
using System.Globalization;
using System.IO;
using System.Numerics;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using Evdero.Facturacion.Application.Puertos;
using Evdero.Facturacion.Domain;
using Evdero.SharedKernel;
using ByteAether.Ulid;

namespace Evdero.Facturacion.Infrastructure.Seguridad;

public sealed class FirmadorXmlXades : IFirmadorXml
{
    private const string NsXades = "http://uri.etsi.org/01903/v1.3.2#";
    private const string NsDs = "http://www.w3.org/2000/09/xmldsig#";
    private const string TipoReferenciaSignedProperties = "http://uri.etsi.org/01903#SignedProperties";
    /// <summary>
    /// Serves two roles: it is the SHA-256 digest URI for references whenever SHA-512 is not
    /// chosen, and it is the fixed algorithm declared for the signature policy hash.
    /// </summary>
    private const string HashPoliticaAlgoritmo = "http://www.w3.org/2001/04/xmlenc#sha256";

    public Result<byte[]> Firmar(
        byte[] xmlSinFirmar,
        byte[] contenidoP12,
        string contrasenaContenedor,
        AlgoritmoDigestFirma algoritmo,
        string urlPoliticaFirma,
        string hashPoliticaFirma,
        DateTimeOffset momentoFirma)
    {
        X509Certificate2 certificado;
        try
        {
            // A wrong password or corrupt data surfaces as CryptographicException and becomes the
            // CONTENEDOR_P12_INVALIDO failure; any other exception from loading reaches the
            // caller.
            certificado = X509CertificateLoader.LoadPkcs12(contenidoP12, contrasenaContenedor);
        }
        catch (CryptographicException)
        {
            return Result.Fallido<byte[]>(
                "FACTURACION.CONTENEDOR_P12_INVALIDO",
                "El contenedor .p12 no se pudo abrir - contraseña incorrecta o archivo corrupto.");
        }

        // The certificate is disposed on both the success and failure returns below, after signing
        // has finished with it.
        using (certificado)
        {
            try
            {
                // Only cryptographic, XML and argument errors become ERROR_AL_FIRMAR_XML with the
                // exception message appended; other exception types escape.
                return Result.Exitoso(FirmarInterno(xmlSinFirmar, certificado, algoritmo, urlPoliticaFirma,
                    hashPoliticaFirma, momentoFirma));
            }
            catch (Exception exception) when (exception is CryptographicException
                                              or XmlException
                                              or ArgumentException)
            {
                return Result.Fallido<byte[]>(
                    "FACTURACION.ERROR_AL_FIRMAR_XML",
                    "No se pudo firmar el XML: " + exception.Message);
            }
        }
    }

    private static byte[] FirmarInterno(
        byte[] xmlSinFirmar,
        X509Certificate2 certificado,
        AlgoritmoDigestFirma algoritmo,
        string urlPoliticaFirma,
        string hashPoliticaFirma,
        DateTimeOffset momentoFirma)
    {
        // Whitespace is preserved so the saved output keeps the same text nodes the document
        // digest was computed over.
        var doc = new XmlDocument { PreserveWhitespace = true };
        using (var entrada = new MemoryStream(xmlSinFirmar))
        {
            doc.Load(entrada);
        }

        // Fresh ULIDs make the Ids unique per call; the document reference Id derives from the
        // signature Id, so id-X gives r-id-X, and both are cross-referenced from the XAdES
        // properties.
        var idFirma = $"id-{Ulid.New()}";
        var idReferenciaDocumento = $"r-{idFirma}";
        var idPropiedadesFirmadas = $"xades-id-{Ulid.New()}";
        // Any algorithm value other than Sha512 falls back to SHA-256, both here and for the
        // signature method.
        var digestUri = algoritmo == AlgoritmoDigestFirma.Sha512
            ? "http://www.w3.org/2001/04/xmlenc#sha512"
            : HashPoliticaAlgoritmo;
        var signatureMethod = algoritmo == AlgoritmoDigestFirma.Sha512
            ? "http://www.w3.org/2001/04/xmldsig-more#rsa-sha512"
            : "http://www.w3.org/2001/04/xmldsig-more#rsa-sha256";

        var qualifyingProperties = ConstruirQualifyingProperties(
            doc,
            idFirma,
            idPropiedadesFirmadas,
            idReferenciaDocumento,
            certificado,
            digestUri,
            urlPoliticaFirma,
            hashPoliticaFirma,
            momentoFirma);
        // ConstruirQualifyingProperties appends only SignedProperties to its root, so FirstChild
        // is that element; it is kept so the custom SignedXml can hand it out by Id.
        var signedProperties = (XmlElement)qualifyingProperties.FirstChild!;

        // El QualifyingProperties viaja dentro de un ds:Object de la firma.
        var fragmentoObjetos = doc.CreateDocumentFragment();
        // Moving the element into a fragment lets its ChildNodes serve as the ds:Object content.
        fragmentoObjetos.AppendChild(qualifyingProperties);

        // Null for a certificate without an RSA private key; the finally block disposes the key
        // only when one was obtained.
        var clave = certificado.GetRSAPrivateKey();

        try
        {
            // SignedXml que resuelve el Id del SignedProperties aún no insertado en el documento.
            var signedXml = new SignedXmlConPropiedadesFirmadas(doc, idPropiedadesFirmadas, signedProperties)
            {
                SigningKey = clave,
                Signature = { Id = idFirma },
                SignedInfo =
                {
                    CanonicalizationMethod = SignedXml.XmlDsigExcC14NTransformUrl,
                    SignatureMethod = signatureMethod,
                },
            };

            // An empty URI references the whole document; the enveloped transform strips the
            // Signature before digesting, which is what allows appending the signature to this
            // same document afterwards.
            var referenciaPrincipal = new Reference("")
            {
                Id = idReferenciaDocumento,
                DigestMethod = digestUri,
            };
            referenciaPrincipal.AddTransform(new XmlDsigEnvelopedSignatureTransform());
            referenciaPrincipal.AddTransform(new XmlDsigExcC14NTransform());
            signedXml.AddReference(referenciaPrincipal);

            // Digesting SignedProperties puts the signing time, certificate digest and policy
            // under the signature; the Type URI marks this as a SignedProperties reference.
            var referenciaSignedProps = new Reference
            {
                Uri = $"#{idPropiedadesFirmadas}",
                Type = TipoReferenciaSignedProperties,
                DigestMethod = digestUri,
            };
            referenciaSignedProps.AddTransform(new XmlDsigExcC14NTransform());
            signedXml.AddReference(referenciaSignedProps);

            // KeyInfo: X509Data con el certificado del firmante.
            var keyInfo = new KeyInfo();
            keyInfo.AddClause(new KeyInfoX509Data(certificado));
            signedXml.KeyInfo = keyInfo;

            // The object is added before ComputeSignature because the SignedProperties reference
            // is resolved and digested during that call.
            signedXml.AddObject(new DataObject { Data = fragmentoObjetos.ChildNodes });
            signedXml.ComputeSignature();
            var ds = signedXml.GetXml();

            // The Signature becomes the last child of the root element; the enveloped transform on
            // the main reference excludes it again at verification.
            doc.DocumentElement!.AppendChild(ds);

            var memoria = new MemoryStream();
            try
            {
                // UTF-8 without a byte order mark. The writer is disposed before ToArray, so its
                // buffered output has been flushed, and ToArray still works on the closed
                // MemoryStream.
                using (var writer = new XmlTextWriter(memoria, new UTF8Encoding(false)))
                {
                    doc.Save(writer);
                }
                return memoria.ToArray();
            }
            finally
            {
                memoria.Dispose();
            }
        }
        finally
        {
            clave?.Dispose();
        }
    }

    private static XmlElement ConstruirQualifyingProperties(
        XmlDocument doc,
        string idFirma,
        string idPropiedadesFirmadas,
        string idReferenciaDocumento,
        X509Certificate2 certificado,
        string digestUri,
        string urlPoliticaFirma,
        string hashPoliticaFirma,
        DateTimeOffset momentoFirma)
    {
        var qp = doc.CreateElement("xades", "QualifyingProperties", NsXades);
        // Target ties these properties to the ds:Signature whose Id is idFirma.
        qp.SetAttribute("Target", $"#{idFirma}");

        var signedProperties = doc.CreateElement("xades", "SignedProperties", NsXades);
        signedProperties.SetAttribute("Id", idPropiedadesFirmadas);

        var sigProps = doc.CreateElement("xades", "SignedSignatureProperties", NsXades);

        // SigningTime (UTC, formato XAdES).
        var signingTime = doc.CreateElement("xades", "SigningTime", NsXades);
        // Converted to UTC with a literal Z and no fractional seconds; for example, 10:00:00 at
        // offset -05:00 is written as 15:00:00Z.
        signingTime.InnerText = momentoFirma.UtcDateTime.ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture);
        sigProps.AppendChild(signingTime);

        // SigningCertificate: digest del cert + issuer + serial.
        sigProps.AppendChild(ConstruirSigningCertificate(doc, certificado, digestUri));

        // XAdES defines these children as an ordered sequence: SigningTime, SigningCertificate,
        // SignaturePolicyIdentifier.
        sigProps.AppendChild(ConstruirSignaturePolicyIdentifier(doc, urlPoliticaFirma, hashPoliticaFirma));

        signedProperties.AppendChild(sigProps);
        // The data object properties sit after the signature properties, inside the same signed
        // block.
        signedProperties.AppendChild(ConstruirSignedDataObjectProperties(doc, idReferenciaDocumento));

        qp.AppendChild(signedProperties);
        return qp;
    }

    private static XmlElement ConstruirSigningCertificate(
        XmlDocument doc,
        X509Certificate2 certificado,
        string digestUri)
    {
        // The certificate digest uses the same algorithm as the references, chosen by the URI
        // suffix; any URI not ending in sha512 yields SHA-256.
        var digestAlgorithmOid = digestUri.EndsWith("sha512", StringComparison.Ordinal)
            ? HashAlgorithmName.SHA512
            : HashAlgorithmName.SHA256;
        // GetCertHash hashes the DER-encoded certificate, and the digest is stored as base64.
        var hashCert = Convert.ToBase64String(certificado.GetCertHash(digestAlgorithmOid));

        var cert = doc.CreateElement("xades", "CertDigest", NsXades);
        var digestMethod = doc.CreateElement("ds", "DigestMethod", NsDs);
        digestMethod.SetAttribute("Algorithm", digestUri);
        var digestValue = doc.CreateElement("ds", "DigestValue", NsDs);
        digestValue.InnerText = hashCert;
        cert.AppendChild(digestMethod);
        cert.AppendChild(digestValue);

        // IssuerSerial: X509IssuerName + X509SerialNumber (base-10).
        var issuerSerial = doc.CreateElement("xades", "IssuerSerial", NsXades);
        var issuerName = doc.CreateElement("ds", "X509IssuerName", NsDs);
        issuerName.InnerText = certificado.IssuerName.Name;
        var serialNumber = doc.CreateElement("ds", "X509SerialNumber", NsDs);
        // GetSerialNumber returns the bytes least significant first, hence isBigEndian false.
        // Reading them as unsigned avoids a negative value when the top bit is set; bytes 01 02
        // read as 0x0201 and are written as 513.
        serialNumber.InnerText = new BigInteger(
            certificado.GetSerialNumber(),
            isUnsigned: true,
            isBigEndian: false).ToString(CultureInfo.InvariantCulture);
        issuerSerial.AppendChild(issuerName);
        issuerSerial.AppendChild(serialNumber);

        var certElement = doc.CreateElement("xades", "Cert", NsXades);
        certElement.AppendChild(cert);
        certElement.AppendChild(issuerSerial);

        var signingCertificate = doc.CreateElement("xades", "SigningCertificate", NsXades);
        signingCertificate.AppendChild(certElement);

        return signingCertificate;
    }

    private static XmlElement ConstruirSignaturePolicyIdentifier(
        XmlDocument doc,
        string urlPoliticaFirma,
        string hashPoliticaFirma)
    {
        var identifier = doc.CreateElement("xades", "Identifier", NsXades);
        identifier.InnerText = urlPoliticaFirma;
        var sigPolicyId = doc.CreateElement("xades", "SigPolicyId", NsXades);
        sigPolicyId.AppendChild(identifier);

        var hashMethod = doc.CreateElement("ds", "DigestMethod", NsDs);
        // Declared SHA-256 regardless of the algorithm chosen for the signature.
        hashMethod.SetAttribute("Algorithm", HashPoliticaAlgoritmo);
        var hashValue = doc.CreateElement("ds", "DigestValue", NsDs);
        // The policy hash text is inserted as supplied, without being computed or checked here.
        hashValue.InnerText = hashPoliticaFirma;
        var sigPolicyHash = doc.CreateElement("xades", "SigPolicyHash", NsXades);
        sigPolicyHash.AppendChild(hashMethod);
        sigPolicyHash.AppendChild(hashValue);

        var sigPolicyIdElement = doc.CreateElement("xades", "SignaturePolicyId", NsXades);
        sigPolicyIdElement.AppendChild(sigPolicyId);
        sigPolicyIdElement.AppendChild(sigPolicyHash);

        var signaturePolicyIdentifier = doc.CreateElement("xades", "SignaturePolicyIdentifier", NsXades);
        signaturePolicyIdentifier.AppendChild(sigPolicyIdElement);

        return signaturePolicyIdentifier;
    }

    // SignedDataObjectProperties: MimeType application/octet-stream apuntando a la referencia principal.
    private static XmlElement ConstruirSignedDataObjectProperties(XmlDocument doc, string idReferenciaDocumento)
    {
        var mimeType = doc.CreateElement("xades", "MimeType", NsXades);
        mimeType.InnerText = "application/octet-stream";
        var dataObjectFormat = doc.CreateElement("xades", "DataObjectFormat", NsXades);
        // Points at the Id of the whole-document reference, declaring the format of that signed
        // content.
        dataObjectFormat.SetAttribute("ObjectReference", $"#{idReferenciaDocumento}");
        dataObjectFormat.AppendChild(mimeType);
        var signedDataObjectProperties = doc.CreateElement("xades", "SignedDataObjectProperties", NsXades);
        signedDataObjectProperties.AppendChild(dataObjectFormat);
        return signedDataObjectProperties;
    }

    private sealed class SignedXmlConPropiedadesFirmadas : SignedXml
    {
        private readonly string _idPropiedadesFirmadas;
        private readonly XmlElement _signedProperties;

        public SignedXmlConPropiedadesFirmadas(XmlDocument documento, string idPropiedadesFirmadas, XmlElement signedProperties)
            : base(documento)
        {
            _idPropiedadesFirmadas = idPropiedadesFirmadas;
            _signedProperties = signedProperties;
        }

        public override XmlElement? GetIdElement(XmlDocument? document, string idValue)
            => idValue == _idPropiedadesFirmadas ? _signedProperties : base.GetIdElement(document, idValue);
    }
}
