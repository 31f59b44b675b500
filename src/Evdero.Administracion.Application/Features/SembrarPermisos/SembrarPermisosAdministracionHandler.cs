using Evdero.Administracion.Domain;
using Evdero.Administracion.Domain.Repositorios;
using Evdero.SharedKernel;

namespace Evdero.Administracion.Application.Features.SembrarPermisos;

/// <summary>
/// Asegura que el catálogo de permisos de <c>administracion</c> existe. Idempotente: solo crea
/// los que aún no están. Devuelve cuántos creó.
/// </summary>
public sealed class SembrarPermisosAdministracionHandler(IPermisoRepository permisos)
{
    public async Task<Result<int>> Handle(CancellationToken ct)
    {
        var sembrados = 0;

        foreach (var (codigo, descripcion) in PermisosAdministracion.Definiciones)
        {
            // Checked one code at a time, so re-running adds only the missing ones.
            if (await permisos.ExisteCodigoAsync(codigo, ct))
                continue;

            var creado = Permiso.Crear(codigo, descripcion, "Administracion");
            if (creado.EsFallido)
                return Result.Fallido<int>(creado.Error.Codigo, creado.Error.Mensaje);

            await permisos.AgregarAsync(creado.Valor, ct);
            sembrados++;
        }

        // Saves even when nothing was added. A failed Crear returns before this, leaving earlier
        // additions unsaved.
        await permisos.GuardarCambiosAsync(ct);
        return Result.Exitoso(sembrados);
    }
}
