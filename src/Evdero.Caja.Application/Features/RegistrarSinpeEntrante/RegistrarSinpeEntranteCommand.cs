namespace Evdero.Caja.Application.Features.RegistrarSinpeEntrante;

/// <summary>
/// SINPE Móvil entrante leído de una notificación: monto en colones, remitente, referencia única del
/// proveedor y el texto crudo de la notificación.
/// </summary>
public sealed record RegistrarSinpeEntranteCommand(
    Ulid TenantId,
    Ulid SucursalId,
    decimal Monto,
    string Telefono,
    string? Cedula,
    string? NombreRemitente,
    string ReferenciaProveedor,
    string? TextoCrudo,
    DateTimeOffset FechaRecibido);
