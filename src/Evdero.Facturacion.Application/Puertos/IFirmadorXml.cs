using Evdero.Facturacion.Domain;
using Evdero.SharedKernel;

namespace Evdero.Facturacion.Application.Puertos;

/// <summary>Firma XAdES-EPES de un XML con la llave criptográfica (.p12) del emisor.</summary>
public interface IFirmadorXml
{
    Result<byte[]> Firmar(
        byte[] xmlSinFirmar,
        byte[] contenidoP12,
        string contrasenaContenedor,
        AlgoritmoDigestFirma algoritmo,
        string urlPoliticaFirma,
        string hashPoliticaFirma,
        DateTimeOffset momentoFirma);
}
