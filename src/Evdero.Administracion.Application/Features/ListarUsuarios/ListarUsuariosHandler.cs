/*
 * Lists every user of the session's tenant as a summary DTO, once the caller is authorized for
 * ADMIN.EDITAR_USUARIO. A failed authorization returns its error without reading the repository.
 * Otherwise each user is mapped field by field with no filtering by state.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Evdero.Administracion.Application.Servicios;
using Evdero.Administracion.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Sesion;

namespace Evdero.Administracion.Application.Features.ListarUsuarios;

public sealed class ListarUsuariosHandler
{
    private readonly ServicioAutorizacion _autorizacion;
    private readonly IUsuarioRepository _usuarios;
    private readonly IContextoSesion _sesion;

    public ListarUsuariosHandler(
        ServicioAutorizacion autorizacion,
        IUsuarioRepository usuarios,
        IContextoSesion sesion)
    {
        _autorizacion = autorizacion;
        _usuarios = usuarios;
        _sesion = sesion;
    }

    public async Task<Result<IReadOnlyList<UsuarioListadoDto>>> Handle(
        ListarUsuariosQuery consulta, CancellationToken ct)
    {
        // This check must precede the read, since the query carries no scope or permission data of
        // its own.
        var ejecutor = await _autorizacion.AutorizarEjecutorAsync("ADMIN.EDITAR_USUARIO", ct);
        if (ejecutor.EsFallido)
            return Result.Fallido<IReadOnlyList<UsuarioListadoDto>>(ejecutor.Error);

        // Escopa SIEMPRE por el tenant de la sesión: la query no trae TenantId.
        var usuarios = await _usuarios.ListarPorTenantAsync(_sesion.TenantId!.Value, ct);
        // Users keep the order the repository returns, because nothing is sorted here, and a
        // tenant with no users yields an empty successful list.
        var lista = new List<UsuarioListadoDto>();
        lista.AddRange(usuarios.Select(u => new UsuarioListadoDto(
            u.Id,
            u.NombreUsuario,
            u.NombreCompleto,
            u.Estado,
            u.EstadoDeseado,
            u.NombreRolPersonalizado,
            u.NivelAutoridad,
            u.SucursalPrincipalId)));
        return Result.Exitoso<IReadOnlyList<UsuarioListadoDto>>(lista);
    }
}
