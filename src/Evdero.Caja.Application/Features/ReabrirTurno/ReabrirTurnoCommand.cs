namespace Evdero.Caja.Application.Features.ReabrirTurno;

/// <summary>Reabre un turno cerrado; el motivo es obligatorio.</summary>
public sealed record ReabrirTurnoCommand(Ulid TurnoCajaId, string? Motivo);
