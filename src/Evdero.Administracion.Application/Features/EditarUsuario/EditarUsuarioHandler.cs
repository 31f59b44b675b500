using Evdero.Administracion.Application.Servicios;
using Evdero.Administracion.Domain;
using Evdero.Administracion.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Sesion;

namespace Evdero.Administracion.Application.Features.EditarUsuario;

/// <summary>
/// Edita los datos de un usuario existente. La contraseña no se toca acá.
/// </summary>
public sealed class EditarUsuarioHandler(
    ServicioAutorizacion autorizacion,
    IUsuarioRepository usuarios,
    IContextoSesion sesion)
{
    public async Task<Result> Handle(EditarUsuarioCommand comando, CancellationToken ct)
    {
        var autorizado = await autorizacion.AutorizarEjecutorAsync("ADMIN.EDITAR_USUARIO", ct);
        if (autorizado.EsFallido)
            return Result.Fallido(autorizado.Error!);

        var objetivo = await usuarios.ObtenerPorIdAsync(sesion.TenantId!.Value, comando.UsuarioId, ct);
        if (objetivo is null)
            return Result.Fallido("ADMIN.USUARIO_NO_ENCONTRADO", "El usuario no existe en esta empresa.");

        // Nadie gestiona a un par ni a un superior.
        if (!ServicioAutorizacion.PuedeGestionarA(autorizado.Valor!, objetivo))
            return Result.Fallido("ADMIN.JERARQUIA_INSUFICIENTE",
                "Solo se puede gestionar a usuarios de nivel de autoridad inferior.");

        // Name and photo change in memory first. Any later failure returns before
        // GuardarCambiosAsync is called.
        var datos = objetivo.ActualizarDatos(comando.NombreCompleto);
        if (datos.EsFallido)
            return datos;

        // A null photo keeps the current one, so this command cannot clear it.
        if (comando.FotoPerfil is not null)
            objetivo.ActualizarFotoPerfil(comando.FotoPerfil);

        // Si es el único propietario ACTIVO y se lo deja sin estar activo, la
        // licencia queda sin dueño operativo. Se consulta antes de cambiar el estado.
        var bajandoUltimoPropietario = objetivo.Estado == EstadoUsuario.Activo
            && comando.EstadoSeleccionado != EstadoUsuario.Activo
            && objetivo.NivelAutoridad == NivelAutoridad.PropietarioLicencia
            && await usuarios.ContarPropietariosActivosAsync(sesion.TenantId!.Value, ct) <= 1;

        // Triggers only for an owner who is currently active and is being moved off Activo. The &&
        // chain queries the count only when the cheaper conditions hold.
        if (bajandoUltimoPropietario)
            return Result.Fallido("ADMIN.ULTIMO_PROPIETARIO",
                "No se puede desactivar al último propietario activo: la licencia quedaría sin dueño operativo.");

        // Pending users only store the selected state as their desired state.
        if (objetivo.Estado == EstadoUsuario.Pendiente)
        {
            // No tiene credenciales: no pasa por transición, solo guarda la intención.
            objetivo.ActualizarEstadoDeseado(comando.EstadoSeleccionado);
        }
        else
        {
            var estado = objetivo.CambiarEstado(comando.EstadoSeleccionado);
            if (estado.EsFallido)
                return estado;
        }

        await usuarios.GuardarCambiosAsync(ct);

        return Result.Exitoso();
    }
}
