namespace Evdero.Caja.Application.Features.ListarMovimientos;

/// <summary>Movimientos manuales de efectivo de un turno.</summary>
public sealed record ListarMovimientosQuery(Ulid TurnoCajaId);
