using ByteAether.Ulid;
using Evdero.SharedKernel;

namespace Evdero.Notificaciones.Application.Puertos;

/// <summary>
/// Puerto del transporte de correo saliente por tenant.
/// </summary>
public interface IEnviadorCorreo
{
    /// <summary>
    /// Send failures come back as a Result, scoped to the given tenant.
    /// </summary>
    Task<Result> EnviarAsync(
        Ulid tenantId,
        MensajeCorreo mensaje,
        CancellationToken ct);
}
