/*
 * Deletes a category of the caller's tenant only when nothing depends on it. After authorization
 * and lookup, it refuses if any subcategory or product still references the category, and
 * otherwise removes it and saves.
 */
using Evdero.Inventario.Application.Servicios;
using Evdero.Inventario.Domain.Repositorios;
using Evdero.SharedKernel;

namespace Evdero.Inventario.Application.Features.EliminarCategoria;

public sealed class EliminarCategoriaHandler
{
    private readonly GuardiaInventario _guardia;
    private readonly ICategoriaProductoRepository _categorias;
    private readonly ISubcategoriaProductoRepository _subcategorias;
    private readonly IProductoVentaRepository _productos;

    public EliminarCategoriaHandler(
        GuardiaInventario guardia,
        ICategoriaProductoRepository categorias,
        ISubcategoriaProductoRepository subcategorias,
        IProductoVentaRepository productos)
    {
        _guardia = guardia;
        _categorias = categorias;
        _subcategorias = subcategorias;
        _productos = productos;
    }

    public async Task<Result> Handle(EliminarCategoriaCommand comando, CancellationToken ct)
    {
        var tenant = await _guardia.AutorizarAsync("INVENTARIO.GESTIONAR_CATALOGO", ct);
        if (tenant.EsFallido) return Result.Fallido(tenant.Error!);

        var tenantId = tenant.Valor;
        // The command's id is reused in the dependency checks below. It is the same value as the
        // loaded category's id, because the lookup used it.
        var categoria = await _categorias.ObtenerPorIdAsync(tenantId, comando.CategoriaId, ct);
        if (categoria is null) return Result.Fallido("INVENTARIO.CATEGORIA_NO_ENCONTRADA", "La categoría no existe.");

        // Subcategories are checked before products, so a category that has both reports
        // CATEGORIA_TIENE_SUBCATEGORIAS. The product error appears only once the subcategories are
        // gone.
        if (await _subcategorias.ExistenBajoCategoriaAsync(tenantId, comando.CategoriaId, ct))
            return Result.Fallido("INVENTARIO.CATEGORIA_TIENE_SUBCATEGORIAS", "Esta categoría tiene subcategorías - eliminalas o reasignalas antes de eliminar la categoría.");

        if (await _productos.ExisteConCategoriaAsync(tenantId, comando.CategoriaId, ct))
            return Result.Fallido("INVENTARIO.CATEGORIA_TIENE_PRODUCTOS", "Hay productos asignados a esta categoría - reasignalos antes de eliminarla.");

        // The delete and its save run together, and only after both dependency checks pass.
        await _categorias.EliminarAsync(categoria, ct);
        await _categorias.GuardarCambiosAsync(ct);
        return Result.Exitoso();
    }
}
