namespace Evdero.PuntoDeVenta.Application.Features.DividirCuenta;

public sealed record GenerarSubcuentaCommand(Ulid CuentaPadreId, string? Nombre = null);

/// <summary>
/// A single move. MoverLineasCommand groups several moves that are saved all together or not at
/// all.
/// </summary>
public sealed record MoverLineaCommand(Ulid CuentaOrigenId, Ulid CuentaDestinoId, Ulid LineaId);

/// <summary>Varios movimientos de línea que se guardan juntos o ninguno.</summary>
public sealed record MoverLineasCommand(IReadOnlyList<MoverLineaCommand> Movimientos);

/// <summary>
/// The quantity is decimal, so a fractional part of a line can be split off.
/// </summary>
public sealed record DividirLineaCommand(Ulid CuentaId, Ulid LineaId, decimal CantidadASeparar);
