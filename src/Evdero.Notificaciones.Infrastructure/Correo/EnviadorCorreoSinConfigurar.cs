using ByteAether.Ulid;
using Evdero.Notificaciones.Application.Puertos;
using Evdero.SharedKernel;

namespace Evdero.Notificaciones.Infrastructure.Correo;

/// <summary>
/// Se usa cuando la instalación no tiene configurado el relay de correo: todo envío devuelve un
/// fallo que lo indica.
/// </summary>
public sealed class EnviadorCorreoSinConfigurar : IEnviadorCorreo
{
    /// <summary>
    /// Never throws or contacts a relay; every call returns a failed Result with a fixed code,
    /// whatever the tenant, message or token.
    /// </summary>
    public Task<Result> EnviarAsync(Ulid tenantId, MensajeCorreo mensaje, CancellationToken ct)
        => Task.FromResult(Result.Fallido(
            "NOTIFICACIONES.RELAY_NO_CONFIGURADO",
            "Falta configurar el relay de correo de EVDERO (cuentacentral.json) en esta instalación."));
}
