/*
 * Adds an extra tax to an existing product. The handler checks the catalog-management permission,
 * loads the product using the tenant id the guard returns, and lets the product's
 * AgregarImpuestoAdicional apply its own rules. Changes are saved only when that call succeeds.
 */
using Evdero.Inventario.Application.Servicios;
using Evdero.Inventario.Domain;
using Evdero.Inventario.Domain.Repositorios;
using Evdero.SharedKernel;

namespace Evdero.Inventario.Application.Features.AgregarImpuestoAdicionalProducto;

public sealed class AgregarImpuestoAdicionalProductoHandler
{
    private readonly GuardiaInventario guardia;
    private readonly IProductoVentaRepository productos;

    public AgregarImpuestoAdicionalProductoHandler(GuardiaInventario guardia, IProductoVentaRepository productos)
    {
        this.guardia = guardia;
        this.productos = productos;
    }

    public async Task<Result> Handle(AgregarImpuestoAdicionalProductoCommand comando, CancellationToken ct)
    {
        var permiso = await guardia.AutorizarAsync("INVENTARIO.GESTIONAR_CATALOGO", ct);
        if (permiso.EsFallido) return Result.Fallido(permiso.Error!);
        // The lookup is scoped by permiso.Valor, the tenant id obtained from the guard.
        var producto = await productos.ObtenerPorIdAsync(permiso.Valor, comando.ProductoId, ct);
        if (producto is null) return Result.Fallido("INVENTARIO.PRODUCTO_NO_ENCONTRADO", "El producto no existe.");
        var agregado = producto.AgregarImpuestoAdicional(comando.Codigo, comando.TipoCalculo, comando.Valor);
        // A domain failure is returned unchanged, and GuardarCambiosAsync is never reached, so no
        // changes are persisted.
        if (agregado.EsFallido) return agregado;
        await productos.GuardarCambiosAsync(ct);
        return Result.Exitoso();
    }
}
