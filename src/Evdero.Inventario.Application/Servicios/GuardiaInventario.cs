using Evdero.Inventario.Application.Puertos;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Sesion;

namespace Evdero.Inventario.Application.Servicios;

/// <summary>
/// Puerta de entrada de cada caso de uso de Inventario: exige una sesión abierta y, para las operaciones
/// que modifican el catálogo, que el usuario tenga el permiso. Devuelve el tenant de la sesión, con el que
/// los repositorios filtran.
/// </summary>
public sealed class GuardiaInventario
{
    private readonly IContextoSesion _sesion;
    private readonly IVerificadorPermisos _permisos;

    public GuardiaInventario(IContextoSesion sesion, IVerificadorPermisos permisos)
    {
        _sesion = sesion;
        _permisos = permisos;
    }

    /// <summary>El tenant de la sesión activa, sin chequeo de permiso (lecturas del catálogo).</summary>
    public Result<Ulid> ExigirSesion()
    {
        // All three must hold: an active session, a tenant and a user. Checking UsuarioId here is
        // what lets AutorizarAsync dereference it with the null-forgiving operator.
        if (!_sesion.HaySesionActiva || _sesion.TenantId is not { } tenantId || _sesion.UsuarioId is null)
            return Result.Fallido<Ulid>("INVENTARIO.SIN_SESION", "No hay sesión activa.");
        return Result.Exitoso(tenantId);
    }

    /// <summary>El tenant de la sesión activa si el usuario tiene <paramref name="codigoPermiso"/>.</summary>
    public async Task<Result<Ulid>> AutorizarAsync(string codigoPermiso, CancellationToken ct)
    {
        var sesion = ExigirSesion();
        if (sesion.EsFallido)
            return sesion;

        // UsuarioId is non-null at this point because ExigirSesion just succeeded.
        if (!await _permisos.TienePermisoAsync(_sesion.UsuarioId!.Value, codigoPermiso, ct))
            return Result.Fallido<Ulid>("INVENTARIO.PERMISO_DENEGADO", $"No tenés el permiso {codigoPermiso}.");

        // Hands back the same tenant result produced by ExigirSesion.
        return sesion;
    }
}
