/*
 * Reopens a closed shift after four checks in a fixed order: authorization, a non-blank reason,
 * the shift belonging to the operator's branch, and no other operative shift on that register. The
 * state change itself is left to the shift entity, and changes are saved only if it succeeds.
 */
using Evdero.Caja.Application.Servicios;
using Evdero.Caja.Domain.Repositorios;
using Evdero.SharedKernel;

namespace Evdero.Caja.Application.Features.ReabrirTurno;

/// <summary>
/// Reabre un turno ya cerrado.
///
/// Exige autorización y motivo, y que la caja no tenga ya otro turno operativo.
/// </summary>
public sealed class ReabrirTurnoHandler
{
    private readonly GuardiaCaja _guardia;
    private readonly ITurnoCajaRepository _turnos;

    public ReabrirTurnoHandler(GuardiaCaja guardia, ITurnoCajaRepository turnos)
    {
        _guardia = guardia;
        _turnos  = turnos;
    }

    public async Task<Result> Handle(ReabrirTurnoCommand comando, CancellationToken ct)
    {
        // Authorization runs first, so an unauthorized operator gets the permission error even
        // when the reason is also missing.
        var op = await _guardia.AutorizarAsync("CAJA.REABRIR_TURNO", ct);
        if (op.EsFallido)
            return Result.Fallido(op.Error);

        if (string.IsNullOrWhiteSpace(comando.Motivo))
            return Result.Fallido("CAJA.MOTIVO_OBLIGATORIO",
                "Reabrir un turno exige un motivo (queda auditado).");

        var operador = op.Valor;
        var turno = await _turnos.ObtenerPorIdAsync(operador.TenantId, comando.TurnoCajaId, ct);
        // A shift from another branch gets the same not-found error as a missing one.
        if (turno is null || turno.SucursalId != operador.SucursalId)
            return Result.Fallido("CAJA.TURNO_NO_ENCONTRADO", "El turno no existe en esta sucursal.");

        // The busy check uses the shift's own register.
        var operativo = await _turnos.ObtenerOperativoPorCajaAsync(operador.TenantId, turno.CajaId, ct);
        if (operativo is not null)
            return Result.Fallido("CAJA.CAJA_OCUPADA",
                "La caja ya tiene un turno operativo: no se puede reabrir otro.");

        var r = turno.Reabrir();
        // A failed reopen is returned as-is, before anything is saved.
        if (r.EsFallido)
            return r;

        await _turnos.GuardarCambiosAsync(ct);
        return Result.Exitoso();
    }
}
