/*
 * Moves a user to a branch. The executor must pass authorization for the branch-assignment code,
 * and the target is loaded within the session's tenant. The executor must be allowed to manage the
 * target by hierarchy before the branch is set and saved.
 */
using Evdero.Administracion.Application.Servicios;
using Evdero.Administracion.Domain;
using Evdero.Administracion.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Sesion;

namespace Evdero.Administracion.Application.Features.AsignarUsuarioASucursal;

public sealed class AsignarUsuarioASucursalHandler(
    ServicioAutorizacion autorizacion,
    IUsuarioRepository usuarios,
    IContextoSesion sesion)
{
    public async Task<Result> Handle(AsignarUsuarioASucursalCommand comando, CancellationToken ct)
    {
        var ejecutorResult = await autorizacion.AutorizarEjecutorAsync(
            "ADMIN.GESTIONAR_ASIGNACION_SUCURSAL", ct);
        // The authorization step's error is passed through unchanged as this handler's failure.
        if (ejecutorResult.EsFallido) return Result.Fallido(ejecutorResult.Error!);

        var ejecutor = ejecutorResult.Valor!;

        var usuario = await usuarios.ObtenerPorIdAsync(sesion.TenantId!.Value, comando.UsuarioId, ct);
        if (usuario is null)
            return Result.Fallido("ADMIN.USUARIO_NO_ENCONTRADO", "El usuario no existe en esta empresa.");

        // No per-permission check follows, so passing the hierarchy check is enough to change the
        // branch.
        if (!ServicioAutorizacion.PuedeGestionarA(ejecutor, usuario))
            return Result.Fallido("ADMIN.JERARQUIA_INSUFICIENTE",
                "Solo se puede gestionar a usuarios de nivel de autoridad inferior.");

        usuario.AsignarSucursal(comando.SucursalId, ejecutor.Id);
        await usuarios.GuardarCambiosAsync(ct);
        return Result.Exitoso();
    }
}
