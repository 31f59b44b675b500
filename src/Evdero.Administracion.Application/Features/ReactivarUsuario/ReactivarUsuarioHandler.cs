/*
 * Reactivates a user of the session's company, gated by the ADMIN.DESACTIVAR_USUARIO permission, a
 * tenant-scoped lookup and a hierarchy check. A pending user is not switched directly: only its
 * desired state is set to Activo. Any other state goes through CambiarEstado, whose failure is
 * returned unchanged without saving.
 */
using Evdero.Administracion.Application.Servicios;
using Evdero.Administracion.Domain;
using Evdero.Administracion.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Sesion;

namespace Evdero.Administracion.Application.Features.ReactivarUsuario;

public sealed class ReactivarUsuarioHandler
{
    private readonly ServicioAutorizacion autorizacion;
    private readonly IUsuarioRepository usuarios;
    private readonly IContextoSesion sesion;

    public ReactivarUsuarioHandler(
        ServicioAutorizacion autorizacion,
        IUsuarioRepository usuarios,
        IContextoSesion sesion)
    {
        this.autorizacion = autorizacion;
        this.usuarios = usuarios;
        this.sesion = sesion;
    }

    public async Task<Result> Handle(ReactivarUsuarioCommand comando, CancellationToken ct)
    {
        // Reactivation reuses the deactivation permission, so a caller allowed to deactivate users
        // is also allowed to reactivate them.
        var autorizado = await autorizacion.AutorizarEjecutorAsync("ADMIN.DESACTIVAR_USUARIO", ct);
        if (autorizado.EsFallido)
        {
            return Result.Fallido(autorizado.Error!);
        }

        var usuario = await usuarios.ObtenerPorIdAsync(sesion.TenantId!.Value, comando.UsuarioId, ct);
        if (usuario is null)
        {
            return Result.Fallido("ADMIN.USUARIO_NO_ENCONTRADO", "El usuario no existe en esta empresa.");
        }

        if (!ServicioAutorizacion.PuedeGestionarA(autorizado.Valor!, usuario))
        {
            return Result.Fallido(
                "ADMIN.JERARQUIA_INSUFICIENTE",
                $"Solo se puede gestionar a usuarios de nivel de autoridad inferior.");
        }

        // A Pendiente user keeps its current state here and only records Activo as the desired
        // target.
        if (usuario.Estado == EstadoUsuario.Pendiente)
        {
            usuario.ActualizarEstadoDeseado(EstadoUsuario.Activo);
        }
        else
        {
            var resultado = usuario.CambiarEstado(EstadoUsuario.Activo);
            if (resultado.EsFallido)
            {
                return resultado;
            }
        }

        await usuarios.GuardarCambiosAsync(ct);

        return Result.Exitoso();
    }
}
