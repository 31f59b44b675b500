/*
 * Returns the SinpeEntrante records that the repository lists as recent for the authorized
 * operator's tenant and branch. The cash guard runs first, and its operator context supplies the
 * scope, so a query cannot name another branch.
 */
using Evdero.Caja.Application.Servicios;
using Evdero.Caja.Domain;
using Evdero.Caja.Domain.Repositorios;
using Evdero.SharedKernel;

namespace Evdero.Caja.Application.Features.ListarSinpesEntrantes;

public sealed class ListarSinpesEntrantesHandler
{
    private readonly GuardiaCaja _guardia;
    private readonly ISinpeEntranteRepository _entrantes;

    public ListarSinpesEntrantesHandler(GuardiaCaja guardia, ISinpeEntranteRepository entrantes)
    {
        _guardia = guardia;
        _entrantes = entrantes;
    }

    public async Task<Result<IReadOnlyList<SinpeEntrante>>> Handle(
        ListarSinpesEntrantesQuery query,
        CancellationToken ct)
    {
        var contexto = await _guardia.AutorizarAsync("CAJA.VER_ESPERADO", ct);
        // An authorization failure is passed back with the guard's own error, and the repository
        // is never queried.
        if (contexto.EsFallido) return Result.Fallido<IReadOnlyList<SinpeEntrante>>(contexto.Error);

        var operador = contexto.Valor;

        // Only Limite comes from the query, and it is forwarded here without any check.
        var lista = await _entrantes.ListarRecientesAsync(
            operador.TenantId,
            operador.SucursalId,
            query.Limite,
            ct);

        return Result.Exitoso(lista);
    }
}
