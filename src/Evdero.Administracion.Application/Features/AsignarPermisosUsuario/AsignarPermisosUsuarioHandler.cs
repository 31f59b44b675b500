/*
 * Assigns permissions to a user on behalf of an authorized executor. The executor must hold the
 * permission-management code and must be allowed to manage the target by hierarchy. Unless it has
 * implicit delegation, it must also be able to grant every requested id. The user's delegable
 * permissions are then trimmed to its effective permissions before saving.
 */
using Evdero.Administracion.Application.Servicios;
using Evdero.Administracion.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Sesion;

namespace Evdero.Administracion.Application.Features.AsignarPermisosUsuario;

public sealed class AsignarPermisosUsuarioHandler(
    ServicioAutorizacion autorizacion,
    IUsuarioRepository usuarios,
    IContextoSesion sesion)
{
    public async Task<Result> Handle(AsignarPermisosUsuarioCommand comando, CancellationToken ct)
    {
        var ejecutorResult = await autorizacion.AutorizarEjecutorAsync("ADMIN.GESTIONAR_PERMISOS", ct);
        if (ejecutorResult.EsFallido) return Result.Fallido(ejecutorResult.Error!);

        var ejecutor = ejecutorResult.Valor!;

        var usuario = await usuarios.ObtenerPorIdAsync(sesion.TenantId!.Value, comando.UsuarioId, ct);
        if (usuario is null)
            return Result.Fallido("ADMIN.USUARIO_NO_ENCONTRADO", "El usuario no existe en esta empresa.");

        if (!ServicioAutorizacion.PuedeGestionarA(ejecutor, usuario))
            return Result.Fallido("ADMIN.JERARQUIA_INSUFICIENTE",
                "Solo se puede gestionar a usuarios de nivel de autoridad inferior.");

        // With implicit delegation the per-id check is skipped. Otherwise Any stops at the first
        // id that cannot be granted, and an empty PermisoIds list passes.
        if (!ServicioAutorizacion.TieneDelegacionImplicita(ejecutor) &&
            comando.PermisoIds.Any(id => !ServicioAutorizacion.PuedeOtorgar(ejecutor, id)))
        {
            return Result.Fallido("ADMIN.NO_ESCALADA",
                "No se pueden asignar permisos que el ejecutor no posee o no puede delegar.");
        }

        usuario.AsignarPermisos(comando.PermisoIds, comando.NombreRolPersonalizado, ejecutor.Id);
        // Runs after the assignment, so the trim is measured against the permissions the user
        // holds once the new set is applied.
        usuario.RecortarDelegablesFueraDe(ServicioAutorizacion.ObtenerPermisosEfectivos(usuario));
        await usuarios.GuardarCambiosAsync(ct);
        return Result.Exitoso();
    }
}
