/*
 * Creates the suggested profiles that are missing from the session's tenant, matched by name. Each
 * profile is built from the catalog permissions whose codes the provider lists. Names that already
 * exist are skipped, as are definitions with no code found in the catalog. The handler returns how
 * many profiles it created.
 */
using ByteAether.Ulid;
using Evdero.Administracion.Application.Puertos;
using Evdero.Administracion.Application.Servicios;
using Evdero.Administracion.Domain;
using Evdero.Administracion.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Sesion;

namespace Evdero.Administracion.Application.Features.RestaurarPerfilesPorDefecto;

/// <summary>
/// The command carries no data because the tenant comes from the session and the definitions come
/// from the provider.
/// </summary>
public sealed record RestaurarPerfilesPorDefectoCommand;

/// <summary>
/// Crea los perfiles sugeridos que aún no existen en la empresa (por nombre) a partir de la
/// tabla propia de administracion. Idempotente: los perfiles existentes no se tocan.
/// Exige el permiso <c>ADMIN.GESTIONAR_PERMISOS</c>.
/// </summary>
public sealed class RestaurarPerfilesPorDefectoHandler(
    ServicioAutorizacion autorizacion,
    IProveedorPerfilesPorDefecto proveedorPerfiles,
    IPermisoRepository permisos,
    IPerfilPermisosRepository perfiles,
    IContextoSesion sesion)
{
    public async Task<Result<int>> Handle(RestaurarPerfilesPorDefectoCommand comando, CancellationToken ct)
    {
        var ejecutor = await autorizacion.AutorizarEjecutorAsync("ADMIN.GESTIONAR_PERMISOS", ct);
        if (ejecutor.EsFallido)
            return Result.Fallido<int>(ejecutor.Error);

        var tenantId = sesion.TenantId!.Value;
        // The whole catalog is loaded once and then filtered in memory for each definition.
        var catalogo = await permisos.ListarTodosAsync(ct);
        var creados = 0;

        foreach (var (nombre, codigos) in proveedorPerfiles.ObtenerDefiniciones())
        {
            if (await perfiles.ExisteNombreAsync(tenantId, nombre, ct))
                continue;

            // Codes not in the catalog are dropped. A definition listing three codes of which two
            // exist yields a profile with those two.
            var ids = catalogo.Where(p => codigos.Contains(p.Codigo)).Select(p => p.Id).ToList();
            if (ids.Count == 0)
                continue;

            var creado = PerfilPermisos.Crear(tenantId, nombre, ids);
            // This returns right away, and profiles added earlier in the loop are never saved by
            // this call.
            if (creado.EsFallido)
                return Result.Fallido<int>(creado.Error);

            await perfiles.AgregarAsync(creado.Valor, ct);
            creados++;
        }

        // Nothing is saved when every definition was skipped.
        if (creados > 0)
            await perfiles.GuardarCambiosAsync(ct);

        return Result.Exitoso(creados);
    }
}
