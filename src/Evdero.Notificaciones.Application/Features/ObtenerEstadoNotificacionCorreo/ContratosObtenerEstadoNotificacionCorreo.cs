using Evdero.Notificaciones.Domain;

namespace Evdero.Notificaciones.Application.Features.ObtenerEstadoNotificacionCorreo;

/// <summary>Estado del correo de un comprobante.</summary>
public sealed record ObtenerEstadoNotificacionCorreoQuery(Ulid TenantId, Ulid ComprobanteId);

/// <summary>Estado de envío del correo y su último error.</summary>
public sealed record EstadoNotificacionCorreoDto(EstadoNotificacion Estado, string? UltimoError);
