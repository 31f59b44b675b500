/*
 * Checks a supervisor's user name and PIN, then checks that the supervisor holds a given
 * permission code, and returns the supervisor's id on success. The steps run in a fixed order:
 * lookup and active check, lock check, PIN check with failed-attempt tracking, recording the
 * successful authentication, and finally the permission check. A failure at any step returns a
 * failed Result carrying an error code instead of throwing.
 */
using Evdero.Administracion.Application.Configuracion;
using Evdero.Administracion.Application.Puertos;
using Evdero.Administracion.Application.Servicios;
using Evdero.Administracion.Domain;
using Evdero.Administracion.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Configuracion;
using ByteAether.Ulid;

namespace Evdero.Administracion.Application.Features.AutorizarSupervisor;

public sealed class AutorizarSupervisorHandler
{
    private readonly IUsuarioRepository _usuarios;
    private readonly IHasherPin _hasher;
    private readonly ServicioAutorizacion _autorizacion;
    private readonly IProveedorConfiguracion _configuracion;
    private readonly TimeProvider _reloj;

    public AutorizarSupervisorHandler(IUsuarioRepository usuarios, IHasherPin hasher, ServicioAutorizacion autorizacion,
        IProveedorConfiguracion configuracion, TimeProvider reloj)
    {
        _usuarios = usuarios; _hasher = hasher; _autorizacion = autorizacion;
        _configuracion = configuracion; _reloj = reloj;
    }

    public async Task<Result<Ulid>> Handle(AutorizarSupervisorCommand comando, CancellationToken ct)
    {
        var usuario = await _usuarios.ObtenerPorNombreAsync(comando.TenantId, comando.NombreUsuario.Trim(), ct);

        // An unknown or non-active user gets the same error as a wrong PIN, so the response does
        // not reveal which case occurred.
        if (usuario is null || usuario.Estado != EstadoUsuario.Activo)
            return CredencialesInvalidas();

        // The time is read once, so the lock check and any failed attempt recorded below use the
        // same instant.
        var ahora = _reloj.GetUtcNow();

        // This runs before the PIN check, so a locked user is rejected even with the correct PIN
        // and no attempt is counted.
        if (usuario.EstaBloqueado(ahora))
            return Result.Fallido<Ulid>("ADMIN.USUARIO_BLOQUEADO",
                "Se acumularon demasiados intentos fallidos. Espere un momento y vuelva a probar.");

        if (!_hasher.Verificar(comando.Pin, usuario.PinHash))
        {
            // The attempt limit and lock duration come from the tenant's administration
            // configuration and are read only on this failing path. The change is saved before
            // returning, so the count persists.
            var config = _configuracion.Obtener<ConfiguracionAdministracion>(new ContextoConfiguracion(comando.TenantId, null));
            usuario.RegistrarIntentoFallido(config.IntentosFallidosMaximos, config.DuracionBloqueo, ahora);
            await _usuarios.GuardarCambiosAsync(ct);
            return CredencialesInvalidas();
        }

        usuario.RegistrarAutenticacionExitosa();
        // This is saved before the permission check, so a supervisor with the correct PIN but
        // without the permission still has the successful authentication recorded.
        await _usuarios.GuardarCambiosAsync(ct);

        if (!await _autorizacion.TienePermisoAsync(usuario, comando.CodigoPermiso, ct))
            return Result.Fallido<Ulid>("ADMIN.PERMISO_DENEGADO",
                $"El usuario no tiene el permiso {comando.CodigoPermiso}.");

        return Result.Exitoso(usuario.Id);
    }

    private static Result<Ulid> CredencialesInvalidas() =>
        Result.Fallido<Ulid>("ADMIN.CREDENCIALES_INVALIDAS", "Usuario o PIN incorrectos.");
}
