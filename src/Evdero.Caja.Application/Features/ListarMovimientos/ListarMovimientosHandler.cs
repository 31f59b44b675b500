using Evdero.Caja.Application.Servicios;
using Evdero.Caja.Domain;
using Evdero.Caja.Domain.Repositorios;
using Evdero.SharedKernel;

namespace Evdero.Caja.Application.Features.ListarMovimientos;

public sealed class ListarMovimientosHandler
{
    private readonly GuardiaCaja _guardia;
    private readonly IMovimientoCajaRepository _movimientos;

    public ListarMovimientosHandler(GuardiaCaja guardia, IMovimientoCajaRepository movimientos)
    {
        _guardia = guardia;
        _movimientos = movimientos;
    }

    public async Task<Result<IReadOnlyList<MovimientoCaja>>> Handle(
        ListarMovimientosQuery query,
        CancellationToken ct)
    {
        // Authorization runs before any read. On failure the guard's error is returned and the
        // repository is never queried.
        var contexto = await _guardia.AutorizarAsync("CAJA.VER_ESPERADO", ct);
        if (contexto.EsFallido) return Result.Fallido<IReadOnlyList<MovimientoCaja>>(contexto.Error);

        var operador = contexto.Valor;

        // Filtered by the operator's tenant and the requested turn. The operator's branch is not
        // used in this lookup.
        var movimientos = await _movimientos.ObtenerPorTurnoAsync(
            operador.TenantId,
            query.TurnoCajaId,
            ct);

        return Result.Exitoso(movimientos);
    }
}
