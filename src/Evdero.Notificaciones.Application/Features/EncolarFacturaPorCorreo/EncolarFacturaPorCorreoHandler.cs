using Evdero.SharedKernel;

using Evdero.Notificaciones.Domain;
using Evdero.Notificaciones.Domain.Repositorios;
using Evdero.Notificaciones.Domain.ValueObjects;

namespace Evdero.Notificaciones.Application.Features.EncolarFacturaPorCorreo;

/// <summary>
/// Encola el envío por correo de la factura de un comprobante emitido.
///
/// Idempotente por comprobanteId: un reintento produce cero o una notificación, nunca
/// un duplicado.
/// </summary>
public sealed class EncolarFacturaPorCorreoHandler
{
    private readonly INotificacionSalienteRepository _notificaciones;

    public EncolarFacturaPorCorreoHandler(
        INotificacionSalienteRepository notificaciones)
    {
        _notificaciones = notificaciones;
    }

    /// <summary>
    /// Returns success both when a notification is queued and when one already existed, so callers
    /// cannot tell the two cases apart.
    /// </summary>
    public async Task<Result> Handle(
        EncolarFacturaPorCorreoCommand comando,
        CancellationToken ct)
    {
        // Idempotencia: un comprobante con notificación previa no se encola dos veces.
        if (await _notificaciones.ExistePorComprobanteIdAsync(comando.TenantId, comando.ComprobanteId, ct))
            return Result.Exitoso();

        var notificacionResult = NotificacionSaliente.CrearFacturaPorCorreo(
            comando.TenantId,
            comando.ComprobanteId,
            comando.Destinatario,
            comando.DestinatarioCopia,
            comando.Asunto,
            comando.CuerpoHtml,
            comando.CuerpoTexto,
            comando.NombreComercialEmisor,
            comando.EtiquetaTipoComprobante,
            comando.FechaEmision);
        // An invalid notification is returned as a failure before anything is added.
        if (notificacionResult.EsFallido) return Result.Fallido(notificacionResult.Error!);

        await _notificaciones.AgregarAsync(notificacionResult.Valor!, ct);
        // Saving comes last, so both early returns leave the repository untouched.
        await _notificaciones.GuardarCambiosAsync(ct);

        return Result.Exitoso();
    }
}
