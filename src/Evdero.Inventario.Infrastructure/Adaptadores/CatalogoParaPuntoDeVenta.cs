using Evdero.Inventario.Domain;
using Evdero.Inventario.Domain.Repositorios;
using Evdero.PuntoDeVenta.Application.Puertos;
using Evdero.SharedKernel.Sesion;
using ImpuestoAdicionalPos = Evdero.PuntoDeVenta.Application.Puertos.ImpuestoAdicionalProducto;
using TipoCalculoPos = Evdero.PuntoDeVenta.Domain.TipoCalculoImpuestoAdicional;

namespace Evdero.Inventario.Infrastructure.Adaptadores;

/// <summary>
/// Para el punto de venta: el producto activo de la empresa en sesión con lo que la línea copia de él (precio,
/// ficha fiscal con sus códigos de Hacienda, servicio 10 % e impuestos adicionales).
/// </summary>
public sealed class CatalogoParaPuntoDeVenta(IProductoVentaRepository productos, IContextoSesion sesion) : IProveedorCatalogo
{
    public async Task<ProductoParaVenta?> ObtenerParaVentaAsync(Ulid productoVentaId, CancellationToken ct)
    {
        // Returns null when the session has no tenant, the id is unknown for that tenant, or the
        // product is inactive.
        if (sesion.TenantId is not { } tenantId
            || await productos.ObtenerPorIdAsync(tenantId, productoVentaId, ct) is not { Activo: true } producto)
            return null;

        // The tax type goes out as the first letter of its enum member name, so renaming a member
        // changes the code the sale stores. Additional taxes are cast by numeric value, so both
        // calculation enums must keep matching numbers.
        return new ProductoParaVenta(
            producto.Id,
            producto.Nombre,
            producto.PrecioBase,
            producto.AplicaServicio10,
            producto.CodigoCabys,
            producto.CodigoTarifaIva.ACodigoFiscal(),
            producto.TipoImpuesto.ToString()[..1],
            producto.TasaIva,
            producto.UnidadMedidaFiscal,
            [.. producto.ImpuestosAdicionales.Select(i =>
                new ImpuestoAdicionalPos(i.Codigo.ACodigoFiscal(), (TipoCalculoPos)i.TipoCalculo, i.Valor))]);
    }
}
