using Evdero.Notificaciones.Domain.Repositorios;
using Evdero.Notificaciones.Domain.ValueObjects;

namespace Evdero.Notificaciones.Application.Features.ObtenerEstadoNotificacionCorreo;

/// <summary>
/// Consulta el estado del ciclo de vida de envío del correo de un comprobante emitido.
/// Devuelve nulo cuando el comprobante no tiene notificación encolada; en otro caso,
/// el estado de la notificación y su último error.
/// </summary>
public sealed class ObtenerEstadoNotificacionCorreoHandler
{
    private readonly INotificacionSalienteRepository _notificaciones;

    public ObtenerEstadoNotificacionCorreoHandler(
        INotificacionSalienteRepository notificaciones)
    {
        _notificaciones = notificaciones;
    }

    /// <summary>
    /// Null is not an error here: it means no notification exists for the given tenant and
    /// comprobante.
    /// </summary>
    public async Task<EstadoNotificacionCorreoDto?> Handle(
        ObtenerEstadoNotificacionCorreoQuery query,
        CancellationToken ct)
    {
        // The lookup is keyed by both tenant id and comprobante id, not by comprobante id alone.
        var notificacion = await _notificaciones
            .ObtenerPorComprobanteIdAsync(query.TenantId, query.ComprobanteId, ct);

        // Sin notificación encolada: resultado nulo.
        return notificacion is null
            ? null
            : new EstadoNotificacionCorreoDto(notificacion.Estado, notificacion.UltimoError);
    }
}
