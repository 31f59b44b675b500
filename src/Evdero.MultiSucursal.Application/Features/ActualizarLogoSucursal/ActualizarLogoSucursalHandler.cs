/*
 * Updates the logo of an existing branch for the session's tenant. It rejects calls without an
 * active session, loads the branch by the session's tenant id and the command's id, applies the
 * new logo through the entity, then saves. Failures come back as Result values carrying error
 * codes instead of exceptions.
 */
using Evdero.MultiSucursal.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Sesion;

namespace Evdero.MultiSucursal.Application.Features.ActualizarLogoSucursal;

public sealed class ActualizarLogoSucursalHandler
{
    private ISucursalRepository sucursales;
    private IContextoSesion sesion;

    public ActualizarLogoSucursalHandler(ISucursalRepository sucursales, IContextoSesion sesion) {
        this.sucursales = sucursales;
        this.sesion = sesion;
    }

    public async Task<Result> Handle(ActualizarLogoSucursalCommand comando, CancellationToken ct)
    {
        if (!sesion.HaySesionActiva)
            return Result.Fallido("MULTISUCURSAL.SIN_SESION", "No hay una sesión activa.");

        // TenantId is read with ! on the assumption that an active session always has a tenant; a
        // null value would throw here.
        var sucursal = await sucursales.ObtenerPorIdAsync(sesion.TenantId!.Value, comando.SucursalId, ct);
        if (sucursal is null)
            return Result.Fallido("MULTISUCURSAL.SUCURSAL_NO_ENCONTRADA", "La sucursal no existe.");

        sucursal.ActualizarLogo(comando.Logo);
        await sucursales.GuardarCambiosAsync(ct);
        return Result.Exitoso();
    }
}
