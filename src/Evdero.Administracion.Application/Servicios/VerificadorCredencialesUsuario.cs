/*
 * Both login paths use this code. It rejects a missing or non-active user, refuses a user who is
 * still locked, and checks the PIN against the stored hash. It records the outcome on the user
 * through guardarCambios before answering. The session opens only after a successful save, so if
 * saving fails, no session is left open.
 */
using ByteAether.Ulid;
using Evdero.Administracion.Application.Configuracion;
using Evdero.Administracion.Application.Features.AutenticarUsuario;
using Evdero.Administracion.Application.Puertos;
using Evdero.Administracion.Domain;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Configuracion;

namespace Evdero.Administracion.Application.Servicios;

/// <summary>
/// Verifica el PIN de un usuario activo, cuenta los intentos fallidos hacia el bloqueo y, si todo está bien,
/// abre la sesión. Común al ingreso por nombre y al ingreso por elección de la lista.
/// </summary>
public static class VerificadorCredencialesUsuario
{
    public static async Task<Result<UsuarioAutenticadoDto>> VerificarYAutenticar(
        Usuario? usuario, string pin, Ulid tenantId, Ulid? terminalSucursalId,
        IHasherPin hasher, IGestorContextoSesion gestorSesion, IProveedorConfiguracion configuracion,
        TimeProvider reloj, Func<Task> guardarCambios, CancellationToken ct)
    {
        // A missing user and an inactive one get the same answer as a wrong PIN, so the response
        // does not tell which case happened.
        if (usuario is null || usuario.Estado != EstadoUsuario.Activo)
            return CredencialesInvalidas();

        var ahora = reloj.GetUtcNow();
        if (usuario.EstaBloqueado(ahora))
            return Result.Fallido<UsuarioAutenticadoDto>("ADMIN.USUARIO_BLOQUEADO",
                "Se acumularon demasiados intentos fallidos. Espere un momento y vuelva a probar.");

        // The configuration is read only on this failure path, for the tenant and, when given, the
        // terminal's branch.
        if (!hasher.Verificar(pin, usuario.PinHash))
        {
            var config = configuracion.Obtener<ConfiguracionAdministracion>(new ContextoConfiguracion(tenantId, terminalSucursalId));
            usuario.RegistrarIntentoFallido(config.IntentosFallidosMaximos, config.DuracionBloqueo, ahora);
            // Saved before returning, so the failed attempt counts even though the call fails.
            await guardarCambios();
            return CredencialesInvalidas();
        }

        usuario.RegistrarAutenticacionExitosa();
        await guardarCambios();
        gestorSesion.IniciarSesion(usuario.Id, tenantId, terminalSucursalId);

        return Result.Exitoso(new UsuarioAutenticadoDto(
            usuario.Id, usuario.NombreCompleto, usuario.NivelAutoridad, usuario.NombreRolPersonalizado, usuario.FotoPerfil));
    }

    private static Result<UsuarioAutenticadoDto> CredencialesInvalidas() =>
        Result.Fallido<UsuarioAutenticadoDto>("ADMIN.CREDENCIALES_INVALIDAS", "Usuario o PIN incorrectos.");
}
