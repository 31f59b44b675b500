/*
 * Deletes a permissions profile by id within the session's tenant, only after the caller passes
 * the ADMIN.GESTIONAR_PERMISOS authorization check.
 */
using Evdero.Administracion.Application.Servicios;
using Evdero.Administracion.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Sesion;

namespace Evdero.Administracion.Application.Features.EliminarPerfilPermisos;

/// <summary>
/// Baja de un perfil POR ID.
/// </summary>
public sealed class EliminarPerfilPermisosHandler(
    ServicioAutorizacion autorizacion,
    IPerfilPermisosRepository perfiles,
    IContextoSesion sesion)
{
    public async Task<Result> Handle(EliminarPerfilPermisosCommand comando, CancellationToken ct)
    {
        var ejecutor = await autorizacion.AutorizarEjecutorAsync("ADMIN.GESTIONAR_PERMISOS", ct);
        if (ejecutor.EsFallido)
            return Result.Fallido(ejecutor.Error!);

        // The lookup is scoped to the session tenant, so an id belonging to another tenant returns
        // not found rather than deleting anything.
        var perfil = await perfiles.ObtenerPorIdAsync(sesion.TenantId!.Value, comando.PerfilId, ct);
        if (perfil is null)
            return Result.Fallido("ADMIN.PERFIL_NO_ENCONTRADO", "El perfil no existe en esta empresa.");

        perfiles.Eliminar(perfil);
        await perfiles.GuardarCambiosAsync(ct);

        return Result.Exitoso();
    }
}
