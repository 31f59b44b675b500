/*
 * Changes a target user's PIN within the current session after checks for permission, hierarchy,
 * lock state and current PIN, each returning a failed Result with its own error code. The
 * session's tenant and branch select the configuration that sets the failed-attempt limit, the
 * lock duration and the rules for the new PIN. A wrong current PIN records a failed attempt and
 * persists it before returning. Only a request that passes every check hashes and saves the new
 * PIN.
 */
using Evdero.Administracion.Application.Configuracion;
using Evdero.Administracion.Application.Puertos;
using Evdero.Administracion.Application.Servicios;
using Evdero.Administracion.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Configuracion;
using Evdero.SharedKernel.Sesion;

namespace Evdero.Administracion.Application.Features.ResetearPin;

/// <summary>
/// Cambio de PIN dentro de la sesión, sin cerrar. Exige el permiso de reseteo, autoridad
/// sobre el usuario objetivo y el PIN actual. El PIN se guarda a través
/// del puerto de hashing — cambiar de algoritmo no toca este handler.
/// </summary>
public sealed class ResetearPinHandler(
    ServicioAutorizacion autorizacion,
    IUsuarioRepository usuarios,
    IHasherPin hasher,
    IProveedorConfiguracion configuracion,
    IContextoSesion sesion,
    TimeProvider reloj)
{
    public async Task<Result> Handle(ResetearPinCommand comando, CancellationToken ct)
    {
        var ejecutor = await autorizacion.AutorizarEjecutorAsync("ADMIN.RESETEAR_PIN", ct);
        if (ejecutor.EsFallido)
            return Result.Fallido(ejecutor.Error);

        // The tenant is read with the null-forgiving operator after authorization has passed, and
        // the read throws if the session has no tenant.
        var tenantId = sesion.TenantId!.Value;
        var config = configuracion.Obtener<ConfiguracionAdministracion>(
            new ContextoConfiguracion(tenantId, sesion.SucursalId));

        var objetivo = await usuarios.ObtenerPorIdAsync(tenantId, comando.UsuarioId, ct);
        if (objetivo is null)
            return Result.Fallido("ADMIN.USUARIO_NO_ENCONTRADO", "El usuario no existe en esta empresa.");

        if (!ServicioAutorizacion.PuedeGestionarA(ejecutor.Valor, objetivo))
            return Result.Fallido("ADMIN.JERARQUIA_INSUFICIENTE",
                "Solo se puede cambiar el PIN de usuarios de nivel de autoridad inferior.");

        var ahora = reloj.GetUtcNow();
        // The lock is checked before the PIN is verified, so a locked user gets no further
        // guesses. The same instant is reused when recording a failed attempt.
        if (objetivo.EstaBloqueado(ahora))
            return Result.Fallido("ADMIN.USUARIO_BLOQUEADO",
                "Se acumularon demasiados intentos. Espere un momento antes de volver a probar.");

        if (!hasher.Verificar(comando.PinActual, objetivo.PinHash))
        {
            objetivo.RegistrarIntentoFallido(config.IntentosFallidosMaximos, config.DuracionBloqueo, ahora);
            // The result is a failure, but this save still runs so the attempt counter and any
            // lock reach storage.
            await usuarios.GuardarCambiosAsync(ct);
            return Result.Fallido("ADMIN.PIN_ACTUAL_INCORRECTO", "Ese no es el PIN actual. Vuelva a escribirlo.");
        }

        // New-PIN rules are checked only after the current PIN matched. A wrong current PIN
        // therefore counts as a failed attempt even when the new PIN is also invalid.
        var pinNuevo = ValidadorPin.Validar(comando.NuevoPin, config);
        if (pinNuevo.EsFallido)
            return pinNuevo;

        objetivo.CambiarPinHash(hasher.Hashear(comando.NuevoPin));
        await usuarios.GuardarCambiosAsync(ct);
        return Result.Exitoso();
    }
}
