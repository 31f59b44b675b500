/*
 * Opens a PKCS#12 container and reports the certificate's SHA-256 fingerprint and expiry date, or
 * a coded failure when the container cannot be opened.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Evdero.Facturacion.Application.Puertos;
using Evdero.SharedKernel;

namespace Evdero.Facturacion.Infrastructure.Seguridad;

public sealed class LectorCertificado : ILectorCertificado
{
    public Result<InfoCertificado> Leer(byte[] contenidoP12, string contrasenaContenedor)
    {
        try
        {
            using var certificado = X509CertificateLoader.LoadPkcs12(contenidoP12, contrasenaContenedor);

            var huella = certificado.GetCertHashString(HashAlgorithmName.SHA256);
            // NotAfter is given in local time; converting it to UTC before taking the date keeps
            // the expiry day independent of the machine's time zone.
            var vencimiento = DateOnly.FromDateTime(certificado.NotAfter.ToUniversalTime().Date);

            return Result.Exitoso(new InfoCertificado(huella, vencimiento));
        }
        catch (CryptographicException)
        {
            return Result.Fallido<InfoCertificado>(
                "FACTURACION.CONTENEDOR_P12_INVALIDO",
                "El contenedor .p12 no se pudo abrir - contraseña incorrecta o archivo corrupto.");
        }
    }
}
