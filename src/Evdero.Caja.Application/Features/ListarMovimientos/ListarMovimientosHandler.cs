/*
 * Lists the cash movements of one shift. The guard authorizes the caller first, then the shift is
 * looked up within the caller's tenant and must belong to the caller's branch. Each failed check
 * returns a failed Result before any movements are read.
 */
using Evdero.Caja.Application.Servicios;
using Evdero.Caja.Domain;
using Evdero.Caja.Domain.Repositorios;
using Evdero.SharedKernel;

namespace Evdero.Caja.Application.Features.ListarMovimientos;

public sealed class ListarMovimientosHandler
{
    private readonly GuardiaCaja _guardia;
    private readonly IMovimientoCajaRepository _movimientos;
    private readonly ITurnoCajaRepository _turnos;

    public ListarMovimientosHandler(GuardiaCaja guardia, IMovimientoCajaRepository movimientos, ITurnoCajaRepository turnos)
    {
        _guardia = guardia;
        _movimientos = movimientos;
        _turnos = turnos;
    }

    public async Task<Result<IReadOnlyList<MovimientoCaja>>> Handle(
        ListarMovimientosQuery query,
        CancellationToken ct)
    {
        var contexto = await _guardia.AutorizarAsync("CAJA.VER_ESPERADO", ct);
        if (contexto.EsFallido) return Result.Fallido<IReadOnlyList<MovimientoCaja>>(contexto.Error);

        var operador = contexto.Valor;

        var turno = await _turnos.ObtenerPorIdAsync(operador.TenantId, query.TurnoCajaId, ct);
        if (turno is null) return Result.Fallido<IReadOnlyList<MovimientoCaja>>(CajaErrores.TurnoNoEncontrado);
        // A shift found in the same tenant but at another branch is rejected, which keeps
        // operators from reading other branches' movements.
        if (turno.SucursalId != operador.SucursalId) return Result.Fallido<IReadOnlyList<MovimientoCaja>>(CajaErrores.RecursoAjeno);

        // This query filters only by tenant and shift, so branch scoping depends on the check
        // above.
        var movimientos = await _movimientos.ObtenerPorTurnoAsync(
            operador.TenantId,
            query.TurnoCajaId,
            ct);

        return Result.Exitoso(movimientos);
    }
}
