namespace Evdero.Caja.Application.Features.ListarTurnos;

/// <summary>Turnos de la sucursal abiertos dentro del rango (extremos opcionales).</summary>
public sealed record ListarTurnosQuery(DateTimeOffset? Desde = null, DateTimeOffset? Hasta = null);
