namespace Evdero.Notificaciones.Domain;

/// <summary>
/// Ciclo de vida del envío de una notificación saliente.
/// </summary>
public enum EstadoNotificacion
{
    /// <summary>Encolada, aún sin intento de envío.</summary>
    Pendiente = 0,

    /// <summary>Reclamada por un ciclo de la cola, en envío.</summary>
    Enviando = 1,

    /// <summary>El transporte la aceptó.</summary>
    Enviada = 2,

    /// <summary>Falló el último intento; se reintenta con backoff.</summary>
    EnError = 3,

    /// <summary>El transporte la rechazó en definitiva; no se reintenta.</summary>
    Rechazada = 4,
}
