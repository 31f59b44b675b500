/*
 * Builds the list of active users of a given tenant for selection, with id, full name, profile
 * photo and main branch.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Evdero.Administracion.Domain;
using Evdero.Administracion.Domain.Repositorios;

namespace Evdero.Administracion.Application.Features.ListarUsuariosParaSeleccionar;

public sealed class ListarUsuariosParaSeleccionarHandler
{
    private readonly IUsuarioRepository _usuarios;

    public ListarUsuariosParaSeleccionarHandler(IUsuarioRepository usuarios)
    {
        _usuarios = usuarios;
    }

    public async Task<IReadOnlyList<UsuarioParaSeleccionarDto>> Handle(
        ListarUsuariosParaSeleccionarQuery consulta, CancellationToken ct)
    {
        // Scope comes from the query's TenantId, not the session, and no authorization step runs
        // here.
        var usuarios = await _usuarios.ListarPorTenantAsync(consulta.TenantId, ct);
        var lista = new List<UsuarioParaSeleccionarDto>();
        // Only users in state Activo pass; the result is a plain list, not a Result.
        lista.AddRange(usuarios
            .Where(u => u.Estado == EstadoUsuario.Activo)
            .Select(u => new UsuarioParaSeleccionarDto(
                u.Id, u.NombreCompleto, u.FotoPerfil, u.SucursalPrincipalId)));
        return lista;
    }
}
