using Evdero.PuntoDeVenta.Domain;
using Evdero.SharedKernel;

namespace Evdero.PuntoDeVenta.Application.Puertos;

/// <summary>Puerto hacia el catálogo (Inventario): el producto de venta con su ficha fiscal.</summary>
public interface IProveedorCatalogo
{
    /// <summary>El producto de la empresa en sesión, o null si no existe o no está a la venta.</summary>
    Task<ProductoParaVenta?> ObtenerParaVentaAsync(Ulid productoVentaId, CancellationToken ct);
}

/// <summary>Lo que se copia del producto a la línea al venderlo.</summary>
public sealed record ProductoParaVenta(
    Ulid ProductoVentaId,
    string Nombre,
    Dinero PrecioBase,
    bool AplicaServicio10,
    string CodigoCabys,
    string CodigoTarifaIva,
    string TipoImpuestoLetra,
    decimal TasaIva,
    string UnidadMedidaFiscal,
    IReadOnlyList<ImpuestoAdicionalProducto> ImpuestosAdicionales);

/// <summary>Un impuesto adicional del producto, con su código de Hacienda.</summary>
public sealed record ImpuestoAdicionalProducto(string Codigo, TipoCalculoImpuestoAdicional TipoCalculo, decimal Valor);
