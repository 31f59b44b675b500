namespace Evdero.Facturacion.Domain;

/// <summary>Totales de una categoría (mercancías o servicios) por naturaleza del impuesto.</summary>
public sealed record TotalesPorCategoria(decimal Gravado, decimal Exento, decimal NoSujeto);

/// <summary>Resumen fiscal consolidado del comprobante.</summary>
public sealed record ResumenFiscal(
    TotalesPorCategoria Mercancias,
    TotalesPorCategoria Servicios,
    decimal TotalVenta,
    decimal TotalDescuentos,
    decimal TotalVentaNeta,
    decimal TotalImpuestoIva,
    decimal TotalImpuestosAdicionales,
    decimal MontoServicio10,
    decimal TotalComprobante)
{
    // Para EF Core: los tipos complejos anidados no se enlazan por constructor.
    private ResumenFiscal() : this(null!, null!, 0, 0, 0, 0, 0, 0, 0) { }
}

/// <summary>Lo que <see cref="CalculadoraTotalesFiscales.CalcularLinea"/> necesita de una línea.</summary>
public sealed record LineaParaCalculoFiscal(
    decimal Cantidad,
    decimal PrecioUnitario,
    decimal MontoDescuento,
    decimal TasaIva,
    decimal TotalImpuestosAdicionales);

/// <summary>Los montos fiscales de una línea.</summary>
public sealed record TotalesLineaFiscal(decimal SubTotal, decimal MontoTotal, decimal MontoImpuestoIva, decimal MontoTotalLinea);

/// <summary>Lo que <see cref="CalculadoraTotalesFiscales.CalcularResumen"/> necesita de cada línea.</summary>
public sealed record LineaParaResumenFiscal(
    decimal MontoTotal,
    decimal MontoDescuento,
    decimal SubTotal,
    decimal MontoImpuestoIva,
    TipoBienServicio TipoBienServicio,
    TipoImpuesto TipoImpuesto);

/// <summary>Total de impuesto por tarifa de IVA o por código de impuesto adicional.</summary>
public sealed record DesgloseImpuesto(
    CodigoTarifaIva? CodigoTarifaIva,
    CodigoImpuestoAdicional? CodigoImpuestoAdicional,
    decimal TotalImpuesto);
