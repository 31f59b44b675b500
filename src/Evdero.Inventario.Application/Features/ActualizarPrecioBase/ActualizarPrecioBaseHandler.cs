/*
 * Changes a product's base price. The caller must hold the product-edit permission, and that check
 * yields the tenant id. The product is then loaded within that tenant, the product entity applies
 * the new price, and changes are saved only if every step succeeds. Each failure comes back as a
 * failed Result rather than an exception.
 */
using Evdero.Inventario.Application.Servicios;
using Evdero.Inventario.Domain.Repositorios;
using Evdero.SharedKernel;

namespace Evdero.Inventario.Application.Features.ActualizarPrecioBase;

public sealed class ActualizarPrecioBaseHandler
{
    private readonly GuardiaInventario _guardia;
    private readonly IProductoVentaRepository _productos;

    public ActualizarPrecioBaseHandler(GuardiaInventario guardia, IProductoVentaRepository productos)
    {
        _guardia = guardia;
        _productos = productos;
    }

    public async Task<Result> Handle(ActualizarPrecioBaseCommand comando, CancellationToken ct)
    {
        var tenant = await _guardia.AutorizarAsync("INVENTARIO.EDITAR_PRODUCTO", ct);
        if (tenant.EsFallido)
            return Result.Fallido(tenant.Error);

        var producto = await _productos.ObtenerPorIdAsync(tenant.Valor, comando.ProductoId, ct);
        if (producto is null)
            return Result.Fallido("INVENTARIO.PRODUCTO_NO_ENCONTRADO", "El producto no existe.");

        // The domain result is returned unchanged, so its own error reaches the caller and nothing
        // is saved.
        var resultado = producto.CambiarPrecioBase(comando.NuevoPrecioBase);
        if (resultado.EsFallido)
            return resultado;

        await _productos.GuardarCambiosAsync(ct);
        return Result.Exitoso();
    }
}
