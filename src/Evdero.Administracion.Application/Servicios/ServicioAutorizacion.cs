using ByteAether.Ulid;
using Evdero.Administracion.Domain;
using Evdero.Administracion.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Sesion;

namespace Evdero.Administracion.Application.Servicios;

/// <summary>
/// Decide quién puede hacer qué: el ejecutor es el usuario de la sesión, sus permisos son los efectivos de su
/// matriz, y solo se gestiona a usuarios de nivel de autoridad estrictamente inferior.
/// </summary>
public sealed class ServicioAutorizacion(IContextoSesion sesion, IUsuarioRepository usuarios, IPermisoRepository permisos)
{
    /// <summary>El usuario de la sesión, activo y con el permiso pedido.</summary>
    public async Task<Result<Usuario>> AutorizarEjecutorAsync(string codigoPermiso, CancellationToken ct)
    {
        // Both the user and the tenant must be in the session. If either is missing, the call
        // fails as no session before any lookup.
        if (sesion.UsuarioId is not { } usuarioId || sesion.TenantId is not { } tenantId)
            return Result.Fallido<Usuario>("ADMIN.SIN_SESION", "No hay ninguna sesión abierta.");

        // The lookup is scoped to the session's tenant, so a user id from another tenant comes
        // back as not found.
        var ejecutor = await usuarios.ObtenerPorIdAsync(tenantId, usuarioId, ct);
        if (ejecutor is null)
            return Result.Fallido<Usuario>("ADMIN.USUARIO_NO_ENCONTRADO", "El usuario no existe en esta empresa.");

        // This check runs before the permission check. A Pendiente or Inactivo user is refused
        // even when the permission is in the matrix.
        if (ejecutor.Estado != EstadoUsuario.Activo)
            return Result.Fallido<Usuario>("ADMIN.USUARIO_INACTIVO", "El usuario de la sesión no está activo.");

        if (!await TienePermisoAsync(ejecutor, codigoPermiso, ct))
            return Result.Fallido<Usuario>("ADMIN.PERMISO_DENEGADO", $"El usuario no tiene el permiso {codigoPermiso}.");

        return Result.Exitoso(ejecutor);
    }

    /// <summary>El permiso existe activo en el catálogo y está entre los efectivos del usuario.</summary>
    public async Task<bool> TienePermisoAsync(Usuario usuario, string codigoPermiso, CancellationToken ct)
    {
        // An unknown code or a deactivated catalog entry denies the permission, whatever the
        // user's adjustments contain.
        var permiso = await permisos.ObtenerPorCodigoAsync(codigoPermiso, ct);
        return permiso is { Activo: true } && usuario.CalcularPermisosEfectivos().Contains(permiso.Id);
    }

    /// <summary>Como <see cref="TienePermisoAsync"/>, en una sucursal asignada (el propietario entra a todas).</summary>
    public async Task<bool> TienePermisoEnSucursalAsync(Usuario usuario, string codigoPermiso, Ulid sucursalId, CancellationToken ct) =>
        (TieneDelegacionImplicita(usuario) || usuario.TieneSucursalAsignada(sucursalId))
        && await TienePermisoAsync(usuario, codigoPermiso, ct);

    /// <summary>Nadie gestiona a un par ni a un superior: menor número, más autoridad.</summary>
    public static bool PuedeGestionarA(Usuario ejecutor, Usuario objetivo) => ejecutor.NivelAutoridad < objetivo.NivelAutoridad;

    /// <summary>
    /// This is the same set that TienePermisoAsync and PuedeOtorgar check against.
    /// </summary>
    public static IReadOnlySet<Ulid> ObtenerPermisosEfectivos(Usuario usuario) => usuario.CalcularPermisosEfectivos();

    /// <summary>El propietario (y el superusuario) delega todo lo que posee sin configurarlo.</summary>
    public static bool TieneDelegacionImplicita(Usuario ejecutor) => ejecutor.NivelAutoridad <= NivelAutoridad.PropietarioLicencia;

    /// <summary>El ejecutor posee el permiso y puede delegarlo.</summary>
    public static bool PuedeOtorgar(Usuario ejecutor, Ulid permisoId) =>
        ejecutor.CalcularPermisosEfectivos().Contains(permisoId)
        && (TieneDelegacionImplicita(ejecutor) || ejecutor.ObtenerDelegables().Contains(permisoId));
}
