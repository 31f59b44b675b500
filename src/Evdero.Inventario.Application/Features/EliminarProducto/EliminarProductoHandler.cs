/*
 * Deletes a product of the caller's tenant. It authorizes with a delete-specific permission, loads
 * the product and refuses when the product is a component of any combo.
 */
using Evdero.Inventario.Application.Servicios;
using Evdero.Inventario.Domain.Repositorios;
using Evdero.SharedKernel;

namespace Evdero.Inventario.Application.Features.EliminarProducto;

public sealed class EliminarProductoHandler
{
    private readonly GuardiaInventario _guardia;
    private readonly IProductoVentaRepository _productos;

    public EliminarProductoHandler(GuardiaInventario guardia, IProductoVentaRepository productos)
    {
        _guardia = guardia;
        _productos = productos;
    }

    public async Task<Result> Handle(EliminarProductoCommand comando, CancellationToken ct)
    {
        // Deletion uses INVENTARIO.ELIMINAR_PRODUCTO rather than the catalog permission, so a
        // caller may manage categories without being able to delete products.
        var tenant = await _guardia.AutorizarAsync("INVENTARIO.ELIMINAR_PRODUCTO", ct);
        if (tenant.EsFallido) return Result.Fallido(tenant.Error!);

        var tenantId = tenant.Valor;
        var producto = await _productos.ObtenerPorIdAsync(tenantId, comando.ProductoId, ct);
        if (producto is null) return Result.Fallido("INVENTARIO.PRODUCTO_NO_ENCONTRADO", "El producto no existe.");

        // Being a combo component is the only dependency that blocks deletion. The message points
        // the user to removing the product from the combo, or to inactivating it instead.
        if (await _productos.EsComponenteDeAlgunComboAsync(tenantId, comando.ProductoId, ct))
            return Result.Fallido("INVENTARIO.PRODUCTO_ES_COMPONENTE_DE_COMBO",
                "Este producto es componente de un combo - quitalo del combo antes de eliminarlo, o inactivalo en vez de eliminarlo.");

        await _productos.EliminarAsync(producto, ct);
        await _productos.GuardarCambiosAsync(ct);
        return Result.Exitoso();
    }
}
