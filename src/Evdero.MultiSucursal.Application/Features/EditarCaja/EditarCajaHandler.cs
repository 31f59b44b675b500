/*
 * Renames an existing cash register of the session's tenant. It checks for a session, loads the
 * register by the session's tenant id and the command's id, and asks the entity to rename itself.
 * A rejected name returns the entity's own failure Result and nothing is saved.
 */
using Evdero.MultiSucursal.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Sesion;

namespace Evdero.MultiSucursal.Application.Features.EditarCaja;

public sealed class EditarCajaHandler
{
    private ICajaRepository cajas;
    private IContextoSesion sesion;

    public EditarCajaHandler(ICajaRepository cajas, IContextoSesion sesion) {
        this.cajas = cajas;
        this.sesion = sesion;
    }

    public async Task<Result> Handle(EditarCajaCommand comando, CancellationToken ct)
    {
        if (!sesion.HaySesionActiva)
            return Result.Fallido("MULTISUCURSAL.SIN_SESION", "No hay una sesión activa.");

        var caja = await cajas.ObtenerPorIdAsync(sesion.TenantId!.Value, comando.CajaId, ct);
        if (caja is null)
            return Result.Fallido("MULTISUCURSAL.CAJA_NO_ENCONTRADA", "La caja no existe.");

        var renombrado = caja.Renombrar(comando.NuevoNombre);
        // Returning before GuardarCambiosAsync means a rejected rename never reaches the save.
        if (renombrado.EsFallido) return renombrado;

        await cajas.GuardarCambiosAsync(ct);
        return Result.Exitoso();
    }
}
