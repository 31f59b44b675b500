using Evdero.Crm.Application.Puertos;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Sesion;

namespace Evdero.Crm.Application.Servicios;

/// <summary>
/// Guardia de los casos de uso de Crm: exige sesion activa y el permiso pedido, y devuelve el tenant de la sesion.
/// </summary>
public sealed class GuardiaCrm(IContextoSesion sesion, IVerificadorPermisos permisos)
{
    /// <summary>
    /// Returns the session's tenant on success, so callers scope their queries to it rather than to
    /// a tenant they were given.
    /// </summary>
    public async Task<Result<Ulid>> AutorizarAsync(string codigoPermiso, CancellationToken ct)
    {
        // A session missing its user or its tenant is treated the same as no session at all.
        if (!sesion.HaySesionActiva || sesion.UsuarioId is not { } usuarioId || sesion.TenantId is not { } tenantId)
            return Result.Fallido<Ulid>("CRM.SIN_SESION", "No hay una sesión activa.");

        // The permission is checked only for the session's own user.
        if (!await permisos.TienePermisoAsync(usuarioId, codigoPermiso, ct))
            return Result.Fallido<Ulid>("CRM.PERMISO_DENEGADO", $"No tiene el permiso {codigoPermiso}.");

        return Result.Exitoso(tenantId);
    }
}
