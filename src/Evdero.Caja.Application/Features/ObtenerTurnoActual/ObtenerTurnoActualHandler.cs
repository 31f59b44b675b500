/*
 * Returns the operative shift of the session's cash register, or a successful null when that
 * register has none. A failed session check is returned unchanged, and only four shift fields are
 * copied into the returned DTO.
 */
using Evdero.Caja.Application.Servicios;
using Evdero.Caja.Domain.Repositorios;
using Evdero.SharedKernel;

namespace Evdero.Caja.Application.Features.ObtenerTurnoActual;

public sealed class ObtenerTurnoActualHandler
{
    private readonly GuardiaCaja _guardia;
    private readonly ITurnoCajaRepository _turnos;

    public ObtenerTurnoActualHandler(GuardiaCaja guardia, ITurnoCajaRepository turnos)
    {
        _guardia = guardia;
        _turnos  = turnos;
    }

    public async Task<Result<TurnoActualDto?>> Handle(CancellationToken ct)
    {
        var sesion = _guardia.ExigirSesionConSucursal();
        if (sesion.EsFallido)
            return Result.Fallido<TurnoActualDto?>(sesion.Error);

        // Tenant and register both come from the session, because the handler takes no arguments
        // besides cancellation.
        var turno = await _turnos.ObtenerOperativoPorCajaAsync(sesion.Valor.TenantId, sesion.Valor.CajaId, ct);

        return Result.Exitoso<TurnoActualDto?>(turno is null
            ? null
            : new TurnoActualDto(turno.Id, turno.NumeroTurno, turno.Estado, turno.FechaApertura));
    }
}
