/*
 * Lists the permission profiles of the session's tenant, sorted by name, once the caller is
 * authorized for ADMIN.GESTIONAR_PERMISOS. The authorization service runs first, and its error is
 * returned unchanged on failure. Only after that is the repository read and each profile projected
 * to a DTO with its id, name, permission count and permission ids.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ByteAether.Ulid;
using Evdero.Administracion.Application.Servicios;
using Evdero.Administracion.Domain;
using Evdero.Administracion.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Sesion;

namespace Evdero.Administracion.Application.Features.ListarPerfilesPermisos;

public sealed class ListarPerfilesPermisosHandler
{
    private readonly ServicioAutorizacion _autorizacion;
    private readonly IPerfilPermisosRepository _perfiles;
    private readonly IContextoSesion _sesion;

    public ListarPerfilesPermisosHandler(
        ServicioAutorizacion autorizacion,
        IPerfilPermisosRepository perfiles,
        IContextoSesion sesion)
    {
        _autorizacion = autorizacion;
        _perfiles = perfiles;
        _sesion = sesion;
    }

    public async Task<Result<IReadOnlyList<PerfilPermisosDto>>> Handle(
        ListarPerfilesPermisosQuery consulta, CancellationToken ct)
    {
        // Authorization comes before any data access, so a denied caller never reaches the
        // repository, and its error is rewrapped as a failed result of the list type.
        var ejecutor = await _autorizacion.AutorizarEjecutorAsync("ADMIN.GESTIONAR_PERMISOS", ct);
        if (ejecutor.EsFallido)
            return Result.Fallido<IReadOnlyList<PerfilPermisosDto>>(ejecutor.Error);

        // Escopa por el tenant de la sesión; ordena por nombre antes de proyectar.
        var perfiles = await _perfiles.ListarPorTenantAsync(_sesion.TenantId!.Value, ct);
        // OrderBy is stable, so profiles with equal names keep repository order. The ids are
        // copied into a new list, so the count always equals that list's length; a profile with
        // three permissions yields 3 and three ids.
        return Result.Exitoso<IReadOnlyList<PerfilPermisosDto>>(perfiles
            .OrderBy(p => p.Nombre)
            .Select(p => new PerfilPermisosDto(
                p.Id,
                p.Nombre,
                p.Permisos.Count,
                new List<Ulid>(
                    p.Permisos.Select(i => i.PermisoId))))
            .ToList());
    }
}
