/*
 * Revokes a single permission for a user of the session's tenant as a per-user adjustment that
 * records the executor's id. The checks run in this order: the caller holds
 * ADMIN.GESTIONAR_PERMISOS, the target exists in the tenant, PuedeGestionarA lets the executor
 * manage the target, and the permission exists. The first check that fails returns its error, and
 * nothing is saved.
 */
using Evdero.Administracion.Application.Servicios;
using Evdero.Administracion.Domain;
using Evdero.Administracion.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Sesion;

namespace Evdero.Administracion.Application.Features.RevocarPermisoPuntual;

public sealed class RevocarPermisoPuntualHandler(
    ServicioAutorizacion autorizacion,
    IUsuarioRepository usuarios,
    IPermisoRepository permisos,
    IContextoSesion sesion)
{
    public async Task<Result> Handle(RevocarPermisoPuntualCommand comando, CancellationToken ct)
    {
        var ejecutor = await autorizacion.AutorizarEjecutorAsync("ADMIN.GESTIONAR_PERMISOS", ct);
        if (ejecutor.EsFallido)
            return Result.Fallido(ejecutor.Error);

        var objetivo = await usuarios.ObtenerPorIdAsync(sesion.TenantId!.Value, comando.UsuarioId, ct);
        if (objetivo is null)
            return Result.Fallido("ADMIN.USUARIO_NO_ENCONTRADO", "El usuario no existe en esta empresa.");

        if (!ServicioAutorizacion.PuedeGestionarA(ejecutor.Valor, objetivo))
            return Result.Fallido("ADMIN.JERARQUIA_INSUFICIENTE",
                "Solo se puede gestionar a usuarios de nivel de autoridad inferior.");

        // Only the permission's existence matters here, since just its id is passed on.
        if (await permisos.ObtenerPorIdAsync(comando.PermisoId, ct) is null)
            return Result.Fallido("ADMIN.PERMISO_NO_ENCONTRADO", "El permiso no existe.");

        // The revocation is stored on the user as a Revocacion adjustment, not as a change to any
        // profile.
        objetivo.AjustarPermisoPuntual(
            comando.PermisoId, TipoAjustePermiso.Revocacion, ejecutor.Valor.Id);

        await usuarios.GuardarCambiosAsync(ct);
        return Result.Exitoso();
    }
}
