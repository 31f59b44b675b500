using Evdero.Administracion.Application.Servicios;
using Evdero.Administracion.Domain;
using Evdero.Administracion.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Sesion;

namespace Evdero.Administracion.Application.Features.DesactivarUsuario;

/// <summary>
/// Desactiva un usuario. Un propietario se protege en servidor cuando es el
/// único propietario activo de la licencia.
/// </summary>
public sealed class DesactivarUsuarioHandler(
    ServicioAutorizacion autorizacion,
    IUsuarioRepository usuarios,
    IContextoSesion sesion)
{
    public async Task<Result> Handle(DesactivarUsuarioCommand comando, CancellationToken ct)
    {
        var autorizado = await autorizacion.AutorizarEjecutorAsync("ADMIN.DESACTIVAR_USUARIO", ct);
        if (autorizado.EsFallido)
            return Result.Fallido(autorizado.Error!);

        var tenantId = sesion.TenantId!.Value;
        var objetivo = await usuarios.ObtenerPorIdAsync(tenantId, comando.UsuarioId, ct);
        if (objetivo is null)
            return Result.Fallido("ADMIN.USUARIO_NO_ENCONTRADO", "El usuario no existe en esta empresa.");

        // Se exige estrictamente menor nivel de autoridad que el ejecutor.
        if (!ServicioAutorizacion.PuedeGestionarA(autorizado.Valor!, objetivo))
            return Result.Fallido("ADMIN.JERARQUIA_INSUFICIENTE",
                "Solo se puede gestionar a usuarios de nivel de autoridad inferior.");

        // The count covers active owners in the tenant. At 1 or fewer, deactivating this owner
        // would leave the license with none.
        if (objetivo.NivelAutoridad == NivelAutoridad.PropietarioLicencia
            && await usuarios.ContarPropietariosActivosAsync(tenantId, ct) <= 1)
            return Result.Fallido("ADMIN.ULTIMO_PROPIETARIO",
                "No se puede desactivar al último propietario activo: la licencia quedaría sin dueño operativo.");

        // A pending user is not moved through CambiarEstado. Only its desired state is recorded.
        if (objetivo.Estado == EstadoUsuario.Pendiente)
        {
            // No tiene credenciales: no pasa por transición, solo guarda la intención.
            objetivo.ActualizarEstadoDeseado(EstadoUsuario.Inactivo);
        }
        else
        {
            // The domain may refuse the transition. Its error is returned as is, and
            // GuardarCambiosAsync is not reached.
            var estado = objetivo.CambiarEstado(EstadoUsuario.Inactivo);
            if (estado.EsFallido)
                return estado;
        }

        await usuarios.GuardarCambiosAsync(ct);

        return Result.Exitoso();
    }
}
