namespace Evdero.Notificaciones.Application.Features.EncolarFacturaPorCorreo;

/// <summary>Encola el correo con la factura de un comprobante emitido.</summary>
public sealed record EncolarFacturaPorCorreoCommand(
    Ulid TenantId,
    Ulid ComprobanteId,
    string Destinatario,
    string? DestinatarioCopia,
    string Asunto,
    string CuerpoHtml,
    string? CuerpoTexto,
    string? NombreComercialEmisor,
    string? EtiquetaTipoComprobante,
    DateTimeOffset? FechaEmision);
