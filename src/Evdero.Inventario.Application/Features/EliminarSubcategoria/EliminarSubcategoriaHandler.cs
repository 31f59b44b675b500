/*
 * Deletes a subcategory of the caller's tenant. It checks the catalog permission, loads the
 * subcategory and confirms that no product is assigned to it, then removes it and saves.
 */
using Evdero.Inventario.Application.Servicios;
using Evdero.Inventario.Domain.Repositorios;
using Evdero.SharedKernel;

namespace Evdero.Inventario.Application.Features.EliminarSubcategoria;

public sealed class EliminarSubcategoriaHandler
{
    private readonly GuardiaInventario _guardia;
    private readonly ISubcategoriaProductoRepository _subcategorias;
    private readonly IProductoVentaRepository _productos;

    public EliminarSubcategoriaHandler(GuardiaInventario guardia, ISubcategoriaProductoRepository subcategorias, IProductoVentaRepository productos)
    {
        _guardia = guardia;
        _subcategorias = subcategorias;
        _productos = productos;
    }

    public async Task<Result> Handle(EliminarSubcategoriaCommand comando, CancellationToken ct)
    {
        var tenant = await _guardia.AutorizarAsync("INVENTARIO.GESTIONAR_CATALOGO", ct);
        if (tenant.EsFallido) return Result.Fallido(tenant.Error!);

        var tenantId = tenant.Valor;
        var subcategoria = await _subcategorias.ObtenerPorIdAsync(tenantId, comando.SubcategoriaId, ct);
        if (subcategoria is null) return Result.Fallido("INVENTARIO.SUBCATEGORIA_NO_ENCONTRADA", "La subcategoría no existe.");

        // Products are the only dependency checked here. The parent category is left untouched,
        // and deleting a category is blocked separately while it still has subcategories.
        if (await _productos.ExisteConSubcategoriaAsync(tenantId, comando.SubcategoriaId, ct))
            return Result.Fallido("INVENTARIO.SUBCATEGORIA_TIENE_PRODUCTOS", "Hay productos asignados a esta subcategoría - reasignalos antes de eliminarla.");

        // No early return persists anything. The delete and save run together only once the
        // product check passes.
        await _subcategorias.EliminarAsync(subcategoria, ct);
        await _subcategorias.GuardarCambiosAsync(ct);
        return Result.Exitoso();
    }
}
