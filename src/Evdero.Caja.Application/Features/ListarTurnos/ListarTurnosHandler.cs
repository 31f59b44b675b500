/*
 * Lists shift summaries for the authorized operator's tenant and branch within the query's date
 * range. The cash guard uses the same permission code as the other read handlers, and a failed
 * check returns before the repository is touched.
 */
using Evdero.Caja.Application.Servicios;
using Evdero.Caja.Domain.Repositorios;
using Evdero.SharedKernel;

namespace Evdero.Caja.Application.Features.ListarTurnos;

public sealed class ListarTurnosHandler
{
    private readonly GuardiaCaja _guardia;
    private readonly ITurnoCajaRepository _turnos;

    public ListarTurnosHandler(GuardiaCaja guardia, ITurnoCajaRepository turnos)
    {
        _guardia = guardia;
        _turnos = turnos;
    }

    public async Task<Result<IReadOnlyList<TurnoResumenDto>>> Handle(
        ListarTurnosQuery query,
        CancellationToken ct)
    {
        var contexto = await _guardia.AutorizarAsync("CAJA.VER_ESPERADO", ct);
        if (contexto.EsFallido) return Result.Fallido<IReadOnlyList<TurnoResumenDto>>(contexto.Error);

        var operador = contexto.Valor;
        // The row cap is fixed at 200 here rather than taken from the query, while Desde and Hasta
        // pass through unchanged.
        var filtro = new FiltroListadoTurnos(query.Desde, query.Hasta, 200);

        var turnos = await _turnos.ListarAsync(operador.TenantId, operador.SucursalId, filtro, ct);

        return Result.Exitoso(turnos);
    }
}
