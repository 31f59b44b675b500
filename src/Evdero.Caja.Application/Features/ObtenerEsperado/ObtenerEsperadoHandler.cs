/*
 * Computes a cash shift's expected cash and total amounts. The caller must first pass the guard's
 * permission check, which supplies the tenant and branch used to load the shift; the calculation
 * itself is delegated to the expected-cash service.
 */
using Evdero.Caja.Application.Servicios;
using Evdero.Caja.Domain.Repositorios;
using Evdero.SharedKernel;

namespace Evdero.Caja.Application.Features.ObtenerEsperado;

public sealed class ObtenerEsperadoHandler(
    GuardiaCaja guardia,
    ITurnoCajaRepository turnos,
    ServicioEfectivoEsperado esperado
)
{
    public async Task<Result<EsperadoDto>> Handle(ObtenerEsperadoQuery consulta, CancellationToken ct)
    {
        var autorizado = await guardia.AutorizarAsync("CAJA.VER_ESPERADO", ct);
        if (autorizado.EsFallido)
        {
            return Result.Fallido<EsperadoDto>(autorizado.Error);
        }

        var turno = await turnos.ObtenerPorIdAsync(autorizado.Valor.TenantId, consulta.TurnoCajaId, ct);
        // A shift that belongs to another branch of the same tenant gets the same not-found error
        // as a missing one.
        if (turno is null || turno.SucursalId != autorizado.Valor.SucursalId)
        {
            return Result.Fallido<EsperadoDto>("CAJA.TURNO_NO_ENCONTRADO", "El turno no existe en esta sucursal.");
        }

        var (efectivo, total) = await esperado.CalcularAsync(turno, ct);
        return Result.Exitoso(new EsperadoDto(efectivo, total));
    }
}
