/*
 * Switches a product between active and inactive. Two Handle overloads pass the matching entity
 * method to one shared routine, which authorizes, loads the product, applies the method and saves.
 */
using Evdero.Inventario.Application.Servicios;
using Evdero.Inventario.Domain;
using Evdero.Inventario.Domain.Repositorios;
using Evdero.SharedKernel;

namespace Evdero.Inventario.Application.Features.InactivarProducto;

/// <summary>Da de baja o reactiva un producto; este handler solo lo deshabilita o lo reactiva.</summary>
public sealed class InactivarProductoHandler
{
    private readonly GuardiaInventario _guardia;
    private readonly IProductoVentaRepository _productos;

    public InactivarProductoHandler(GuardiaInventario guardia, IProductoVentaRepository productos)
    {
        _guardia = guardia;
        _productos = productos;
    }

    public async Task<Result> Handle(InactivarProductoCommand comando, CancellationToken ct)
        => await Ejecutar(comando.ProductoId, p => p.Inactivar(), ct);

    /// <summary>
    /// Reactivation also goes through Ejecutar, so it requires INVENTARIO.INACTIVAR_PRODUCTO too;
    /// there is no separate permission for reactivating.
    /// </summary>
    public async Task<Result> Handle(ReactivarProductoCommand comando, CancellationToken ct)
        => await Ejecutar(comando.ProductoId, p => p.Reactivar(), ct);

    private async Task<Result> Ejecutar(ByteAether.Ulid.Ulid productoId, Func<ProductoVenta, Result> operacion, CancellationToken ct)
    {
        var tenant = await _guardia.AutorizarAsync("INVENTARIO.INACTIVAR_PRODUCTO", ct);
        if (tenant.EsFallido) return Result.Fallido(tenant.Error!);

        var producto = await _productos.ObtenerPorIdAsync(tenant.Valor, productoId, ct);
        if (producto is null) return Result.Fallido("INVENTARIO.PRODUCTO_NO_ENCONTRADO", "El producto no existe.");

        // The entity's own method decides whether the change is allowed. A failed Result is
        // returned unchanged and GuardarCambiosAsync is skipped, so a rejected toggle is never
        // saved.
        var resultado = operacion(producto);
        if (resultado.EsFallido) return resultado;

        await _productos.GuardarCambiosAsync(ct);
        return Result.Exitoso();
    }
}
