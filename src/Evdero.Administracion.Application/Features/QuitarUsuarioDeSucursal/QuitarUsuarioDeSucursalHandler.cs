/*
 * Removes a branch assignment from a user of the session's company. The caller must hold
 * ADMIN.GESTIONAR_ASIGNACION_SUCURSAL, the target must exist in the tenant, and
 * ServicioAutorizacion.PuedeGestionarA must allow the caller to manage that user before the change
 * is applied and saved.
 */
using Evdero.Administracion.Application.Servicios;
using Evdero.Administracion.Domain;
using Evdero.Administracion.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Sesion;

namespace Evdero.Administracion.Application.Features.QuitarUsuarioDeSucursal;

public sealed class QuitarUsuarioDeSucursalHandler
{
    private readonly ServicioAutorizacion autorizacion;
    private readonly IUsuarioRepository usuarios;
    private readonly IContextoSesion sesion;

    public QuitarUsuarioDeSucursalHandler(
        ServicioAutorizacion autorizacion,
        IUsuarioRepository usuarios,
        IContextoSesion sesion)
    {
        this.autorizacion = autorizacion;
        this.usuarios = usuarios;
        this.sesion = sesion;
    }

    public async Task<Result> Handle(QuitarUsuarioDeSucursalCommand comando, CancellationToken ct)
    {
        var autorizado = await autorizacion.AutorizarEjecutorAsync("ADMIN.GESTIONAR_ASIGNACION_SUCURSAL", ct);
        if (autorizado.EsFallido)
        {
            return Result.Fallido(autorizado.Error!);
        }

        // The authorized executor is kept for the hierarchy check below, and Valor is read as
        // present once the result is not failed.
        var ejecutor = autorizado.Valor!;

        var usuario = await usuarios.ObtenerPorIdAsync(sesion.TenantId!.Value, comando.UsuarioId, ct);
        if (usuario is null)
        {
            return Result.Fallido("ADMIN.USUARIO_NO_ENCONTRADO", "El usuario no existe en esta empresa.");
        }

        if (!ServicioAutorizacion.PuedeGestionarA(ejecutor, usuario))
        {
            return Result.Fallido(
                "ADMIN.JERARQUIA_INSUFICIENTE",
                $"Solo se puede gestionar a usuarios de nivel de autoridad inferior.");
        }

        // The removal stays in memory until GuardarCambiosAsync persists it. Every failure above
        // returns before saving, so nothing is written on those paths.
        usuario.QuitarSucursal(comando.SucursalId);

        await usuarios.GuardarCambiosAsync(ct);

        return Result.Exitoso();
    }
}
