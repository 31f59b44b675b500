using Evdero.Administracion.Application.Servicios;
using Evdero.Administracion.Domain;
using Evdero.Administracion.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Sesion;

namespace Evdero.Administracion.Application.Features.ConcederPermisoPuntual;

/// <summary>
/// Otorga un permiso puntual a un usuario controlado más allá de sus perfiles.
/// El ejecutor debe poder otorgar ese permiso (posee, y <c>PermitirOtorgacion</c> es true).
/// </summary>
public sealed class ConcederPermisoPuntualHandler
{
    private readonly ServicioAutorizacion _autorizacion;
    private readonly IUsuarioRepository _usuarios;
    private readonly IPermisoRepository _permisos;
    private readonly IContextoSesion _sesion;

    /// <summary>Crea el handler con sus dependencias inyectadas.</summary>
    /// <param name="autorizacion">Servicio de autorización (jerarquía y delegación).</param>
    /// <param name="usuarios">Repositorio de usuarios.</param>
    /// <param name="permisos">Repositorio de permisos (catálogo).</param>
    /// <param name="sesion">Sesión del tenant actual (carga del usuario objetivo en vez de confiar en el rol del comando).</param>
    public ConcederPermisoPuntualHandler(
        ServicioAutorizacion autorizacion,
        IUsuarioRepository usuarios,
        IPermisoRepository permisos,
        IContextoSesion sesion)
    {
        _autorizacion = autorizacion;
        _usuarios = usuarios;
        _permisos = permisos;
        _sesion = sesion;
    }

    /// <summary>Autoriza, valida y concede el permiso puntual.</summary>
    /// <param name="comando">Comando a ejecutar.</param>
    /// <param name="ct">Token de cancelación.</param>
    /// <returns>Resultado de la operación.</returns>
    public async Task<Result> Handle(ConcederPermisoPuntualCommand comando, CancellationToken ct)
    {
        var autorizado = await _autorizacion.AutorizarEjecutorAsync("ADMIN.GESTIONAR_PERMISOS", ct);
        // Authorization runs before the target lookup, so an unauthorized caller gets the same
        // failure whether or not the user exists.
        if (autorizado.EsFallido) return Result.Fallido(autorizado.Error!);
        var ejecutor = autorizado.Valor!;

        // El jerárquico sale del Rol del usuario OBJETIVO, no del comando: el cliente no puede
        // decir "Administrador" de alguien que en realidad es Usuario para saltearse el chequeo.
        var objetivo = await _usuarios.ObtenerPorIdAsync(_sesion.TenantId!.Value, comando.UsuarioId, ct);
        if (objetivo is null)
            return Result.Fallido("ADMIN.USUARIO_NO_ENCONTRADO", "El usuario no existe en esta empresa.");
        // Hierarchy is checked before the permission is loaded. A target at the executor's level
        // or above is refused for any permission.
        if (!ServicioAutorizacion.PuedeGestionarA(ejecutor, objetivo))
            return Result.Fallido("ADMIN.JERARQUIA_INSUFICIENTE",
                "Solo se puede gestionar a usuarios de nivel de autoridad inferior.");

        var permiso = await _permisos.ObtenerPorIdAsync(comando.PermisoId, ct);
        // Inactive catalog entries are refused here. Revocation only requires that the permission
        // exists.
        if (permiso is null || !permiso.Activo)
            return Result.Fallido("ADMIN.PERMISO_NO_ENCONTRADO", "El permiso no existe o está inactivo.");

        // Unlike the full-matrix assignment, there is no implicit-delegation bypass here. The
        // executor must always pass PuedeOtorgar for this one id.
        if (!ServicioAutorizacion.PuedeOtorgar(ejecutor, comando.PermisoId))
            return Result.Fallido("ADMIN.NO_ESCALADA",
                "No se puede conceder un permiso que no se posee o no se puede delegar.");

        // The grant is recorded on the target with the executor as author. Nothing is persisted
        // until GuardarCambiosAsync below.
        objetivo.AjustarPermisoPuntual(
            comando.PermisoId, Domain.TipoAjustePermiso.Concesion, ejecutor.Id);

        await _usuarios.GuardarCambiosAsync(ct);
        return Result.Exitoso();
    }
}
