namespace Evdero.PuntoDeVenta.Domain;

/// <summary>La forma de una línea que entra a <see cref="CalculadoraPrecios"/>, con su descuento ya resuelto.</summary>
public sealed record LineaParaCalculo(
    decimal PrecioBase,
    decimal Cantidad,
    decimal PorcentajeDescuento,
    decimal? MontoDescuento,
    decimal TasaIva,
    bool AplicaServicio,
    IReadOnlyList<ImpuestoAdicionalParaCalculo>? ImpuestosAdicionales);

/// <summary>Un impuesto adicional de la línea, para el cálculo.</summary>
public sealed record ImpuestoAdicionalParaCalculo(TipoCalculoImpuestoAdicional TipoCalculo, decimal Valor);

/// <summary>Los montos de una línea.</summary>
public sealed record TotalesLinea(
    decimal SubTotalLinea,
    decimal Descuento,
    decimal Iva,
    decimal Servicio10,
    decimal ImpuestosAdicionales,
    decimal TotalLinea,
    decimal TotalSinServicio);

/// <summary>El resumen de montos de una cuenta.</summary>
public sealed record TotalesCuenta(
    decimal SubTotal,
    decimal SumaDescuentos,
    decimal SumaIva,
    decimal SumaServicio,
    decimal SumaImpuestosAdicionales,
    decimal SubTotalNeto,
    decimal GranTotal);
