using Evdero.SharedKernel;

namespace Evdero.Facturacion.Application.Puertos;

/// <summary>Lee la huella y el vencimiento de un contenedor .p12.</summary>
public interface ILectorCertificado
{
    Result<InfoCertificado> Leer(byte[] contenidoP12, string contrasenaContenedor);
}

/// <summary>Huella SHA-256 (64 hexadecimales) y fecha de vencimiento de un certificado.</summary>
public sealed record InfoCertificado(string HuellaSha256, DateOnly FechaVencimiento);
