using Evdero.Notificaciones.Domain.ValueObjects;
using Evdero.SharedKernel;

namespace Evdero.Notificaciones.Domain;

/// <summary>
/// Un correo saliente en la cola de un tenant (hoy, la factura de un comprobante emitido), con su estado de envío,
/// sus intentos y el último error.
/// </summary>
public sealed class NotificacionSaliente : EntidadBase, IAuditable
{
    /// <summary>
    /// These limits are shared with the column sizes in NotificacionSalienteConfiguration, so
    /// changing one also needs a migration.
    /// </summary>
    public const int LargoMaximoCorreo = 160;
    public const int LargoMaximoAsunto = 200;
    public const int LargoMaximoError = 1000;

    /// <summary>
    /// Instances come only from CrearFacturaPorCorreo or from EF materialization.
    /// </summary>
    private NotificacionSaliente()
    {
    }

    public Ulid TenantId { get; private set; }
    public TipoNotificacion Tipo { get; private set; }
    public Ulid? ComprobanteId { get; private set; }
    public string Destinatario { get; private set; } = string.Empty;
    public string? DestinatarioCopia { get; private set; }
    public string Asunto { get; private set; } = string.Empty;
    public string CuerpoHtml { get; private set; } = string.Empty;
    public string? CuerpoTexto { get; private set; }
    public string? NombreComercialEmisor { get; private set; }
    public string? EtiquetaTipoComprobante { get; private set; }
    public DateTimeOffset? FechaEmisionComprobante { get; private set; }
    public EstadoNotificacion Estado { get; private set; }
    public int IntentosEnvio { get; private set; }
    public string? UltimoError { get; private set; }
    public DateTimeOffset CreadoEn { get; set; }
    public DateTimeOffset ActualizadoEn { get; set; }

    /// <summary>Encola el correo de la factura de un comprobante, pendiente de envío.</summary>
    public static Result<NotificacionSaliente> CrearFacturaPorCorreo(
        Ulid tenantId,
        Ulid comprobanteId,
        string destinatario,
        string? destinatarioCopia,
        string asunto,
        string cuerpoHtml,
        string? cuerpoTexto,
        string? nombreComercialEmisor,
        string? etiquetaTipoComprobante,
        DateTimeOffset? fechaEmision)
    {
        // Length is checked before trimming, so surrounding spaces count toward the 160 limit.
        // Asunto and the bodies are stored untrimmed.
        if (string.IsNullOrWhiteSpace(destinatario) || destinatario.Length > LargoMaximoCorreo)
            return Result.Fallido<NotificacionSaliente>(
                "NOTIFICACIONES.DESTINATARIO_INVALIDO", $"El correo del destinatario es obligatorio (máximo {LargoMaximoCorreo} caracteres).");
        if (string.IsNullOrWhiteSpace(asunto) || asunto.Length > LargoMaximoAsunto)
            return Result.Fallido<NotificacionSaliente>(
                "NOTIFICACIONES.ASUNTO_INVALIDO", $"El asunto es obligatorio (máximo {LargoMaximoAsunto} caracteres).");
        // The HTML body has no length limit, and neither does its column.
        if (string.IsNullOrWhiteSpace(cuerpoHtml))
            return Result.Fallido<NotificacionSaliente>(
                "NOTIFICACIONES.CUERPO_VACIO", "El cuerpo del correo es obligatorio.");

        // IntentosEnvio starts at 0 and UltimoError at null.
        return Result.Exitoso(new NotificacionSaliente
        {
            TenantId = tenantId,
            Tipo = TipoNotificacion.FacturaPorCorreo,
            ComprobanteId = comprobanteId,
            Destinatario = destinatario.Trim(),
            DestinatarioCopia = string.IsNullOrWhiteSpace(destinatarioCopia) ? null : destinatarioCopia.Trim(),
            Asunto = asunto,
            CuerpoHtml = cuerpoHtml,
            CuerpoTexto = cuerpoTexto,
            NombreComercialEmisor = nombreComercialEmisor,
            EtiquetaTipoComprobante = etiquetaTipoComprobante,
            FechaEmisionComprobante = fechaEmision,
            Estado = EstadoNotificacion.Pendiente,
        });
    }

    /// <summary>Reclama la notificación para un ciclo de envío; falla si otro ciclo ya la tomó o si ya terminó.</summary>
    public Result MarcarEnviando()
    {
        // Only Pendiente and EnError can be claimed. Enviando keeps a second cycle from taking the
        // same row, and Enviada and Rechazada are final.
        if (Estado is not (EstadoNotificacion.Pendiente or EstadoNotificacion.EnError))
            return Result.Fallido("NOTIFICACIONES.NO_RECLAMABLE", $"La notificación está {Estado}; no se puede reclamar.");

        Estado = EstadoNotificacion.Enviando;
        return Result.Exitoso();
    }

    /// <summary>El transporte aceptó el correo.</summary>
    public void MarcarEnviado()
    {
        // Does not check the current state, leaves IntentosEnvio as it was, and clears the last
        // error.
        Estado = EstadoNotificacion.Enviada;
        UltimoError = null;
    }

    /// <summary>El transporte rechazó el correo en definitiva: no se reintenta.</summary>
    public void MarcarRechazado(string motivo)
    {
        // Does not check the state. After this, MarcarEnviando always fails, because Rechazada is
        // not claimable.
        Estado = EstadoNotificacion.Rechazada;
        UltimoError = Recortar(motivo);
    }

    /// <summary>Un intento fallido que se reintenta más tarde, con backoff según los intentos acumulados.</summary>
    public void RegistrarIntentoFallido(string motivo)
    {
        // Only failures raise IntentosEnvio; claiming does not. EnError makes the row claimable
        // again.
        Estado = EstadoNotificacion.EnError;
        IntentosEnvio++;
        UltimoError = Recortar(motivo);
    }

    /// <summary>
    /// Cuts the reason to 1000 characters to fit the column; a null motivo throws.
    /// </summary>
    private static string Recortar(string motivo) =>
        motivo.Length <= LargoMaximoError ? motivo : motivo[..LargoMaximoError];
}
