/*
 * Builds a permission matrix for one user of the session's company. The caller must pass the
 * ADMIN.GESTIONAR_PERMISOS check, and the target user must be found in the tenant. Each active
 * catalogue permission is then grouped by module and flagged with whether the user effectively
 * holds it and whether it is among the user's delegable ones.
 */
using Evdero.Administracion.Application.Servicios;
using Evdero.Administracion.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Sesion;

namespace Evdero.Administracion.Application.Features.ObtenerMatrizPermisos;

public sealed class ObtenerMatrizPermisosHandler
{
    private readonly ServicioAutorizacion autorizacion;
    private readonly IUsuarioRepository usuarios;
    private readonly IPermisoRepository permisos;
    private readonly IContextoSesion sesion;

    public ObtenerMatrizPermisosHandler(
        ServicioAutorizacion autorizacion,
        IUsuarioRepository usuarios,
        IPermisoRepository permisos,
        IContextoSesion sesion)
    {
        this.autorizacion = autorizacion;
        this.usuarios = usuarios;
        this.permisos = permisos;
        this.sesion = sesion;
    }

    public async Task<Result<IReadOnlyList<CategoriaPermisoDto>>> Handle(ObtenerMatrizPermisosQuery consulta, CancellationToken ct)
    {
        // Authorization runs before the lookup, so an unauthorized caller gets its failure without
        // learning whether the user id exists.
        var autorizado = await autorizacion.AutorizarEjecutorAsync("ADMIN.GESTIONAR_PERMISOS", ct);
        if (autorizado.EsFallido)
        {
            return Result.Fallido<IReadOnlyList<CategoriaPermisoDto>>(autorizado.Error!);
        }

        // The lookup is scoped to the session's tenant, so an id from another company gives the
        // not-found failure.
        var usuario = await usuarios.ObtenerPorIdAsync(sesion.TenantId!.Value, consulta.UsuarioId, ct);
        if (usuario is null)
        {
            return Result.Fallido<IReadOnlyList<CategoriaPermisoDto>>(
                "ADMIN.USUARIO_NO_ENCONTRADO", "El usuario no existe en esta empresa.");
        }

        var efectivos = ServicioAutorizacion.ObtenerPermisosEfectivos(usuario);
        var delegables = usuario.ObtenerDelegables();
        var catalogo = await permisos.ListarTodosAsync(ct);

        // Inactive permissions are dropped, modules are sorted by key, and permissions within each
        // module by description. For example, active Ventas permissions B and A plus an inactive C
        // give one Ventas category listing A, then B.
        var matriz = catalogo
            .Where(p => p.Activo)
            .GroupBy(p => p.Modulo)
            .OrderBy(g => g.Key)
            .Select(g => new CategoriaPermisoDto(
                g.Key,
                [.. g.OrderBy(p => p.Descripcion).Select(p => new DetallePermisoDto(
                    p.Id,
                    p.Descripcion,
                    efectivos.Contains(p.Id),
                    delegables.Contains(p.Id)))]))
            .ToList();

        return Result.Exitoso<IReadOnlyList<CategoriaPermisoDto>>(matriz);
    }
}
