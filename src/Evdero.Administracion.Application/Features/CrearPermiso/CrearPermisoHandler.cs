using ByteAether.Ulid;
using Evdero.Administracion.Domain;
using Evdero.Administracion.Domain.Repositorios;
using Evdero.SharedKernel;

namespace Evdero.Administracion.Application.Features.CrearPermiso;

/// <summary>
/// Da de alta un permiso del catálogo. Las preselecciones por puesto se ajustan después
/// con <c>ConfigurarPermisosPorPuestoCommand</c>.
/// </summary>
public sealed class CrearPermisoHandler
{
    private readonly IPermisoRepository _permisos;

    /// <summary>Crea el handler de creación de permisos.</summary>
    public CrearPermisoHandler(IPermisoRepository permisos)
    {
        _permisos = permisos;
    }

    /// <summary>Valida el código y persiste el nuevo permiso.</summary>
    /// <param name="comando">Datos del permiso.</param>
    /// <param name="ct">Token de cancelación.</param>
    /// <returns>Resultado con el identificador del permiso creado o un error.</returns>
    public async Task<Result<Ulid>> Handle(CrearPermisoCommand comando, CancellationToken ct)
    {
        // The code is checked against the whole catalog. No tenant is passed, so it must be unique
        // across all of them.
        if (await _permisos.ExisteCodigoAsync(comando.Codigo, ct))
            return Result.Fallido<Ulid>("ADMIN.PERMISO_CODIGO_DUPLICADO",
                $"Ya existe un permiso con el código '{comando.Codigo}'.");

        var permiso = Permiso.Crear(comando.Codigo, comando.Descripcion, comando.Modulo);
        // The domain error is re-wrapped as Result<Ulid>, keeping its code and message.
        if (permiso.EsFallido) return Result.Fallido<Ulid>(permiso.Error!.Codigo, permiso.Error.Mensaje);

        await _permisos.AgregarAsync(permiso.Valor!, ct);
        await _permisos.GuardarCambiosAsync(ct);
        // The caller receives the id of the permission just persisted.
        return Result.Exitoso(permiso.Valor!.Id);
    }
}
