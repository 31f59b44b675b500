using ByteAether.Ulid;
using Evdero.Administracion.Application.Servicios;
using Evdero.Administracion.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Sesion;

namespace Evdero.Administracion.Application.Features.ConfigurarPermisosDelegables;

/// <summary>
/// Permite al creador (o a quien goce de la delegación automática) elegir qué permisos
/// puede transferir un gestionado a otros usuarios. El servicio de dominio
/// (<c>Usuario.DefinirPermisosDelegables</c>) impide delegar permisos que el gestionado
/// no posea: la escalada por delegación queda cerrada en la frontera del agregado.
/// </summary>
public sealed class ConfigurarPermisosDelegablesHandler
{
    private readonly ServicioAutorizacion _autorizacion;
    private readonly IUsuarioRepository _usuarios;
    private readonly IContextoSesion _sesion;

    /// <summary>Crea el handler.</summary>
    public ConfigurarPermisosDelegablesHandler(
        ServicioAutorizacion autorizacion,
        IUsuarioRepository usuarios,
        IContextoSesion sesion)
    {
        _autorizacion = autorizacion;
        _usuarios = usuarios;
        _sesion = sesion;
    }

    /// <summary>Autoriza, carga al gestionado y aplica la configuración delegable.</summary>
    public async Task<Result> Handle(ConfigurarPermisosDelegablesCommand comando, CancellationToken ct)
    {
        // On failure the authorization error is passed on as is. The executor returned here is
        // reused below for the hierarchy check and as the id recorded on the delegation.
        var autorizado = await _autorizacion
            .AutorizarEjecutorAsync("ADMIN.GESTIONAR_DELEGACION", ct);
        if (autorizado.EsFallido) return Result.Fallido(autorizado.Error!);

        // Assumes a tenant once authorization succeeded. The lookup is scoped to it, so a user
        // from another company reads as not found.
        var gestionado = await _usuarios.ObtenerPorIdAsync(_sesion.TenantId!.Value, comando.UsuarioId, ct);
        if (gestionado is null)
            return Result.Fallido("ADMIN.USUARIO_NO_ENCONTRADO", "El usuario no existe en esta empresa.");

        if (!ServicioAutorizacion.PuedeGestionarA(autorizado.Valor!, gestionado))
            return Result.Fallido("ADMIN.JERARQUIA_INSUFICIENTE",
                "Solo se puede gestionar a usuarios de nivel de autoridad inferior.");

        // Computed from the managed user so the aggregate can reject delegable permissions they do
        // not hold.
        var permisosGestionado = ServicioAutorizacion.ObtenerPermisosEfectivos(gestionado);
        var resultado = gestionado.DefinirPermisosDelegables(
            comando.PermisoIds, autorizado.Valor!.Id, permisosGestionado);
        if (resultado.EsFallido) return resultado;

        // Reached only when the domain accepted the whole list; nothing is saved on any failure
        // above.
        await _usuarios.GuardarCambiosAsync(ct);
        return Result.Exitoso();
    }
}
