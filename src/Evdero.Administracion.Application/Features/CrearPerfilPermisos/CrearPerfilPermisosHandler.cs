using ByteAether.Ulid;
using Evdero.Administracion.Application.Servicios;
using Evdero.Administracion.Domain;
using Evdero.Administracion.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Sesion;

namespace Evdero.Administracion.Application.Features.CrearPerfilPermisos;

/// <summary>
/// Crea un perfil y le adosa sus permisos. El ejecutor tiene que poder otorgar cada uno
/// de los que se eligen: no se guarda un perfil que después no podría gestionar.
/// </summary>
public sealed class CrearPerfilPermisosHandler
{
    private readonly ServicioAutorizacion _autorizacion;
    private readonly IPerfilPermisosRepository _perfiles;
    private readonly IContextoSesion _sesion;

    /// <summary>Crea el handler.</summary>
    public CrearPerfilPermisosHandler(
        ServicioAutorizacion autorizacion,
        IPerfilPermisosRepository perfiles,
        IContextoSesion sesion)
    {
        _autorizacion = autorizacion;
        _perfiles = perfiles;
        _sesion = sesion;
    }

    /// <summary>Valida, arma el perfil y lo persiste.</summary>
    /// <param name="comando">Datos del perfil.</param>
    /// <param name="ct">Token de cancelación.</param>
    /// <returns>Resultado de la operación.</returns>
    public async Task<Result> Handle(CrearPerfilPermisosCommand comando, CancellationToken ct)
    {
        var autorizado = await _autorizacion.AutorizarEjecutorAsync("ADMIN.GESTIONAR_PERMISOS", ct);
        if (autorizado.EsFallido) return Result.Fallido(autorizado.Error!);
        var ejecutor = autorizado.Valor!;
        // Viene del AutorizarEjecutorAsync de arriba: si el ejecutor se resolvió, hay tenant activo.
        var tenantId = _sesion.TenantId!.Value;

        // Empty or whitespace-only names are rejected before spending a repository lookup.
        if (string.IsNullOrWhiteSpace(comando.Nombre))
            return Result.Fallido("ADMIN.PERFIL_NOMBRE_VACIO", "El perfil necesita un nombre.");

        // The duplicate check compares the trimmed name within this tenant only.
        if (await _perfiles.ExisteNombreAsync(tenantId, comando.Nombre.Trim(), ct))
            return Result.Fallido("ADMIN.PERFIL_NOMBRE_DUPLICADO", "Ya existe un perfil con ese nombre.");

        // Con delegación implícita no se exige poder otorgar cada permiso; sin ella, el
        // ejecutor tiene que poder otorgar todos los permisos elegidos.
        if (!ServicioAutorizacion.TieneDelegacionImplicita(ejecutor)
            && comando.PermisoIds.Any(id => !ServicioAutorizacion.PuedeOtorgar(ejecutor, id)))
            return Result.Fallido("ADMIN.NO_ESCALADA",
                "No se puede guardar un perfil con permisos que el ejecutor no puede otorgar.");

        // An empty PermisoIds list passes the escalation check, because Any finds nothing. Whether
        // such a profile is allowed is left to Crear, whose error is passed on with nothing added.
        var perfil = PerfilPermisos.Crear(tenantId, comando.Nombre, comando.PermisoIds);
        if (perfil.EsFallido) return Result.Fallido(perfil.Error!);

        // The profile is only added and saved after every check above passed.
        await _perfiles.AgregarAsync(perfil.Valor!, ct);
        await _perfiles.GuardarCambiosAsync(ct);
        return Result.Exitoso();
    }
}
