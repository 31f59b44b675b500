using System.Security.Cryptography;
using Evdero.Configuracion.Application.Puertos;

namespace Evdero.Configuracion.Infrastructure.Plantillas;

/// <summary>
/// Verifica firmas digitales de plantillas usando ECDSA con SHA-256.
/// </summary>
public sealed class VerificadorFirmaPlantillaEcdsa : IVerificadorFirmaPlantilla
{
    private readonly byte[] _clavePublicaSpki;

    /// <param name="clavePublicaSpki">La clave pública en formato SubjectPublicKeyInfo (SPKI).</param>
    public VerificadorFirmaPlantillaEcdsa(byte[] clavePublicaSpki)
    {
        _clavePublicaSpki = clavePublicaSpki;
    }

    /// <summary>
    /// A malformed key or signature that raises CryptographicException is reported as false, the
    /// same as a signature that does not match.
    /// </summary>
    public bool Verificar(ReadOnlySpan<byte> contenido, ReadOnlySpan<byte> firma)
    {
        try
        {
            using var ecdsa = ECDsa.Create();
            // The key is imported on every call, so an invalid key surfaces here and not in the
            // constructor.
            ecdsa.ImportSubjectPublicKeyInfo(_clavePublicaSpki, out _);
            return ecdsa.VerifyData(contenido, firma, HashAlgorithmName.SHA256);
        }
        catch (CryptographicException)
        {
            return false;
        }
    }
}
