namespace Evdero.Notificaciones.Domain.ValueObjects;

/// <summary>
/// Clase de notificación saliente.
/// </summary>
public enum TipoNotificacion
{
    /// <summary>Correo con la factura (PDF y XML) de un comprobante emitido.</summary>
    FacturaPorCorreo = 0,
}
