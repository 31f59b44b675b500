/*
 * Renames a subcategory of the caller's tenant with the same steps as the category rename:
 * authorize, load, check for a duplicate, rename and save. Here the name only has to be unique
 * within the parent category.
 */
using Evdero.Inventario.Application.Servicios;
using Evdero.Inventario.Domain.Repositorios;
using Evdero.SharedKernel;

namespace Evdero.Inventario.Application.Features.EditarSubcategoria;

/// <summary>Solo se renombra - una subcategoria NO se reasigna a otra categoria.</summary>
public sealed class EditarSubcategoriaHandler
{
    private readonly GuardiaInventario _guardia;
    private readonly ISubcategoriaProductoRepository _subcategorias;

    public EditarSubcategoriaHandler(GuardiaInventario guardia, ISubcategoriaProductoRepository subcategorias)
    {
        _guardia = guardia;
        _subcategorias = subcategorias;
    }

    public async Task<Result> Handle(EditarSubcategoriaCommand comando, CancellationToken ct)
    {
        var tenant = await _guardia.AutorizarAsync("INVENTARIO.GESTIONAR_CATALOGO", ct);
        if (tenant.EsFallido) return Result.Fallido(tenant.Error!);

        var tenantId = tenant.Valor;
        var subcategoria = await _subcategorias.ObtenerPorIdAsync(tenantId, comando.SubcategoriaId, ct);
        if (subcategoria is null) return Result.Fallido("INVENTARIO.SUBCATEGORIA_NO_ENCONTRADA", "La subcategoría no existe.");

        var nombreNuevo = comando.Nombre.Trim();
        // Uniqueness is checked against the stored CategoriaId, so 'Gaseosas' may exist under two
        // different categories. The stored parent is used because this handler never moves a
        // subcategory. As with categories, an ordinal match between the trimmed name and the
        // current one skips the lookup.
        if (!string.Equals(subcategoria.Nombre, nombreNuevo, StringComparison.Ordinal) &&
            await _subcategorias.ExisteNombreAsync(tenantId, subcategoria.CategoriaId, nombreNuevo, ct))
            return Result.Fallido("INVENTARIO.SUBCATEGORIA_DUPLICADA", $"Ya existe una subcategoría llamada '{nombreNuevo}' en esa categoría.");

        var renombrado = subcategoria.Renombrar(comando.Nombre);
        // A rejection from Renombrar is returned as it is, and nothing is saved.
        if (renombrado.EsFallido) return renombrado;

        await _subcategorias.GuardarCambiosAsync(ct);
        return Result.Exitoso();
    }
}
