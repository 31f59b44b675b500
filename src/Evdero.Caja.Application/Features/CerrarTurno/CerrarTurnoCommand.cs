using Evdero.SharedKernel;

namespace Evdero.Caja.Application.Features.CerrarTurno;

/// <summary>
/// Cierra el turno con el efectivo contado (y, si se contó así, su detalle por denominación), quién
/// autoriza y el fondo que queda para el turno siguiente.
/// </summary>
public sealed record CerrarTurnoCommand(
    Ulid TurnoCajaId,
    Dinero EfectivoContadoCrc,
    Dinero EfectivoContadoUsd,
    IReadOnlyList<DenominacionContada>? Denominaciones = null,
    Ulid? UsuarioAutorizaId = null,
    Dinero? FondoSiguienteTurnoCrc = null,
    Dinero? FondoSiguienteTurnoUsd = null);

/// <summary>Billete o moneda contada: su valor facial y cuántas piezas.</summary>
public sealed record DenominacionContada(Moneda Moneda, decimal Valor, int Cantidad);
