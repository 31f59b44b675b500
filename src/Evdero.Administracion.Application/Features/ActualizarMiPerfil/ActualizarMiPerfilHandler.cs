/*
 * Updates the signed-in user's own profile. The user is looked up by the session's tenant and user
 * ids, and the domain validates the new name. The photo is changed only when one is supplied, and
 * all changes are saved with a single call.
 */
using Evdero.Administracion.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Sesion;

namespace Evdero.Administracion.Application.Features.ActualizarMiPerfil;

/// <summary>Actualiza el perfil propio: nombre y, si corresponde, foto. Solo opera sobre el usuario de la sesión actual.</summary>
public sealed class ActualizarMiPerfilHandler(IUsuarioRepository usuarios, IContextoSesion sesion)
{
    public async Task<Result> Handle(ActualizarMiPerfilCommand comando, CancellationToken ct)
    {
        // Both ids must be present, so a session missing either one fails before any repository
        // call.
        if (sesion.UsuarioId is not { } usuarioId || sesion.TenantId is not { } tenantId)
            return Result.Fallido("ADMIN.SIN_SESION", "No hay ninguna sesión abierta.");

        var usuario = await usuarios.ObtenerPorIdAsync(tenantId, usuarioId, ct);
        if (usuario is null)
            return Result.Fallido("ADMIN.USUARIO_NO_ENCONTRADO", "El usuario no existe en esta empresa.");

        var resultado = usuario.ActualizarDatos(comando.NombreCompleto);
        // A rejected name returns before the photo step and before saving, so nothing is
        // persisted.
        if (resultado.EsFallido) return resultado;

        // With a null photo, this handler makes no photo call.
        if (comando.FotoPerfil is not null)
            usuario.ActualizarFotoPerfil(comando.FotoPerfil);

        await usuarios.GuardarCambiosAsync(ct);
        return Result.Exitoso();
    }
}
