using Evdero.SharedKernel;

namespace Evdero.Facturacion.Application.Puertos;

/// <summary>Encola el correo de un comprobante a su receptor (Notificaciones lo envía con el PDF y los XML).</summary>
public interface ICorreoComprobantes
{
    Task<Result> EncolarAsync(CorreoComprobante correo, CancellationToken ct);
}

/// <summary>El correo de un comprobante.</summary>
public sealed record CorreoComprobante(
    Ulid TenantId,
    Ulid ComprobanteId,
    string Destinatario,
    string Asunto,
    string CuerpoHtml,
    string CuerpoTexto,
    string? NombreComercialEmisor,
    string EtiquetaTipoComprobante,
    DateTimeOffset FechaEmision);
