/*
 * Reports whether a user of the current tenant holds a permission code in a given branch, and
 * leaves the check to ServicioAutorizacion. This handler requires only an active session, not a
 * permission held by the caller.
 */
using Evdero.Administracion.Application.Servicios;
using Evdero.Administracion.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Sesion;

namespace Evdero.Administracion.Application.Features.VerificarPermisoEnSucursal;

public sealed class VerificarPermisoEnSucursalHandler(
    ServicioAutorizacion autorizacion,
    IUsuarioRepository usuarios,
    IContextoSesion sesion)
{
    public async Task<Result<bool>> Handle(VerificarPermisoEnSucursalQuery consulta, CancellationToken ct)
    {
        if (!sesion.HaySesionActiva)
            return Result.Fallido<bool>("ADMIN.SIN_SESION", "No hay una sesión activa.");

        var usuario = await usuarios.ObtenerPorIdAsync(sesion.TenantId!.Value, consulta.UsuarioId, ct);
        // A user not found in the tenant gives a successful false rather than an error.
        if (usuario is null)
            return Result.Exitoso(false);

        var tiene = await autorizacion.TienePermisoEnSucursalAsync(
            usuario, consulta.CodigoPermiso, consulta.SucursalId, ct);

        return Result.Exitoso(tiene);
    }
}
