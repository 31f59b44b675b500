namespace Evdero.Crm.Application.Puertos;

/// <summary>Un pedido (cuenta) cerrado de un cliente.</summary>
public sealed record PedidoResumenDto(Ulid CuentaId, long? ConsecutivoInterno, string? Nombre, DateTimeOffset? CerradaEn);
