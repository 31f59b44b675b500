namespace Evdero.Notificaciones.Application.Features.ProcesarColaNotificaciones;

/// <summary>Despacha un lote de la cola de correos del tenant.</summary>
public sealed record ProcesarColaNotificacionesCommand(Ulid TenantId);
