/*
 * Authenticates a user by tenant, user name and PIN. The handler only looks the user up; the found
 * user, PIN, tenant, terminal branch and its own collaborators then go to
 * VerificadorCredencialesUsuario.VerificarYAutenticar, whose Result is returned unchanged. Saving
 * is passed in as a delegate over this handler's repository, so changes are written through the
 * same instance that loaded the user, whenever the verifier calls it.
 */
using Evdero.Administracion.Application.Puertos;
using Evdero.Administracion.Application.Servicios;
using Evdero.Administracion.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Configuracion;

namespace Evdero.Administracion.Application.Features.AutenticarUsuario;

public sealed class AutenticarUsuarioHandler
{
    private readonly IUsuarioRepository _usuarios;
    private readonly IHasherPin _hasher;
    private readonly IGestorContextoSesion _gestorSesion;
    private readonly IProveedorConfiguracion _configuracion;
    private readonly TimeProvider _reloj;

    public AutenticarUsuarioHandler(
        IUsuarioRepository usuarios, IHasherPin hasher, IGestorContextoSesion gestorSesion,
        IProveedorConfiguracion configuracion, TimeProvider reloj)
    {
        _usuarios = usuarios;
        _hasher = hasher;
        _gestorSesion = gestorSesion;
        _configuracion = configuracion;
        _reloj = reloj;
    }

    public async Task<Result<UsuarioAutenticadoDto>> Handle(AutenticarUsuarioCommand comando, CancellationToken ct)
    {
        // The name is trimmed before lookup, so spaces typed around it still match. The result
        // goes to the verifier unchecked, null included.
        var usuario = await _usuarios.ObtenerPorNombreAsync(comando.TenantId, comando.NombreUsuario.Trim(), ct);

        return await VerificadorCredencialesUsuario.VerificarYAutenticar(
            usuario, comando.Pin, comando.TenantId, comando.TerminalSucursalId,
            _hasher, _gestorSesion, _configuracion, _reloj,
            () => _usuarios.GuardarCambiosAsync(ct),
            ct);
    }
}
