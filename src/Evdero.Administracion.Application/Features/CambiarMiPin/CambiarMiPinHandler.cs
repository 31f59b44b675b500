using Evdero.Administracion.Application.Configuracion;
using Evdero.Administracion.Application.Puertos;
using Evdero.Administracion.Application.Servicios;
using Evdero.Administracion.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Configuracion;
using Evdero.SharedKernel.Sesion;

namespace Evdero.Administracion.Application.Features.CambiarMiPin;

/// <summary>
/// El usuario elige su propio PIN: tiene que dar el actual y el nuevo distinto, que pase la
/// política vigente. Es el flujo opuesto a <c>ResetearPinUsuario</c> (ese lo hace alguien más),
/// así que no repite la validación cruzada de jerarquía. Un fallo del PIN actual cuenta al
/// acumulador de bloqueo, como cualquier otro error de credencial.
/// </summary>
public sealed class CambiarMiPinHandler
{
    private readonly IUsuarioRepository _usuarios;
    private readonly IHasherPin _hasher;
    private readonly IProveedorConfiguracion _configuracion;
    private readonly IContextoSesion _sesion;
    private readonly TimeProvider _reloj;

    /// <summary>Crea el handler.</summary>
    public CambiarMiPinHandler(
        IUsuarioRepository usuarios,
        IHasherPin hasher,
        IProveedorConfiguracion configuracion,
        IContextoSesion sesion,
        TimeProvider reloj)
    {
        _usuarios = usuarios;
        _hasher = hasher;
        _configuracion = configuracion;
        _sesion = sesion;
        _reloj = reloj;
    }

    /// <summary>Cambia el PIN del usuario de la sesión activa.</summary>
    /// <param name="comando">PIN actual y nuevo.</param>
    /// <param name="ct">Token de cancelación.</param>
    /// <returns>Resultado de la operación.</returns>
    public async Task<Result> Handle(CambiarMiPinCommand comando, CancellationToken ct)
    {
        // Both ids are needed: the user lookup is scoped to the tenant, so a session missing
        // either one fails before the repository is touched.
        if (_sesion.UsuarioId is not { } usuarioId || _sesion.TenantId is not { } tenantId)
            return Result.Fallido("ADMIN.SIN_SESION", "No hay ninguna sesión abierta.");

        var usuario = await _usuarios.ObtenerPorIdAsync(tenantId, usuarioId, ct);
        if (usuario is null)
            return Result.Fallido("ADMIN.USUARIO_NO_ENCONTRADO", "El usuario no existe en esta empresa.");

        var politica = _configuracion.Obtener<ConfiguracionAdministracion>(
            new ContextoConfiguracion(tenantId, _sesion.SucursalId));
        // One timestamp serves both the lock check and the failed-attempt record, so both
        // decisions use the same instant.
        var ahora = _reloj.GetUtcNow();

        // Antes que el hashing: una cuenta bloqueada no gasta tiempo revalidando un PIN propio.
        if (usuario.EstaBloqueado(ahora))
            return Result.Fallido("ADMIN.USUARIO_BLOQUEADO",
                "Se acumularon demasiados intentos. Espere un momento antes de volver a probar.");

        // Primero confirma quién está del otro lado: nadie cambia el PIN sin el actual.
        if (!_hasher.Verificar(comando.PinActual, usuario.PinHash))
        {
            // The attempt limit and lockout length come from the policy read above for this tenant
            // and branch.
            usuario.RegistrarIntentoFallido(
                politica.IntentosFallidosMaximos, politica.DuracionBloqueo, ahora);
            // Saved before returning. Without it the counter would not persist, and repeated wrong
            // PINs would never reach the lock.
            await _usuarios.GuardarCambiosAsync(ct);
            return Result.Fallido("ADMIN.PIN_ACTUAL_INCORRECTO",
                "Ese no es su PIN actual. Vuelva a escribirlo.");
        }

        // Policy rules on the new PIN are only reached after the current PIN is confirmed.
        var nuevo = ValidadorPin.Validar(comando.PinNuevo, politica);
        if (nuevo.EsFallido) return nuevo;

        // Si verifica contra el mismo hash no cambió nada; conviene avisarlo antes que grabar igual.
        if (_hasher.Verificar(comando.PinNuevo, usuario.PinHash))
            return Result.Fallido("ADMIN.PIN_NUEVO_IGUAL",
                "El PIN nuevo tiene que ser distinto al que ya usa.");

        // A failing or repeated new PIN returns earlier, so nothing is saved on those paths.
        usuario.CambiarPinHash(_hasher.Hashear(comando.PinNuevo));
        await _usuarios.GuardarCambiosAsync(ct);
        return Result.Exitoso();
    }
}
