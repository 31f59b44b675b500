namespace Evdero.PuntoDeVenta.Domain;

/// <summary>
///     Funciones puras del cálculo de precios con IVA.
/// </summary>
public static class CalculadoraPrecios
{
    /// <summary>
    /// Halves round away from zero, so 2.345 becomes 2.35 and -2.345 becomes -2.35. The default
    /// banker's rounding would give 2.34.
    /// </summary>
    private static decimal Centavos(decimal monto) =>
        Math.Round(monto, 2, MidpointRounding.AwayFromZero);

    /// <summary>
    ///     Precio de venta con IVA a partir del precio base y la tasa en
    ///     porcentaje. Redondea a dos decimales medio-alejado-de-cero.
    /// </summary>
    public static decimal PrecioVenta(decimal precioBase, decimal tasaIva) =>
        Centavos(precioBase * (1m + tasaIva / 100m));

    /// <summary>
    ///     Inverso de <see cref="PrecioVenta" />: el precio base que da el precio
    ///     de venta editado con la tasa indicada, redondeado a los decimales
    ///     indicados.
    /// </summary>
    public static decimal PrecioBaseDesdePrecioVenta(
        decimal precioVentaEditado,
        decimal tasaIva,
        int decimales) =>
        Math.Round(
            precioVentaEditado / (1m + tasaIva / 100m),
            decimales,
            MidpointRounding.AwayFromZero);

    /// <summary>
    ///     Calcula los montos de una línea con el descuento ya resuelto. El IVA,
    ///     el servicio y los impuestos porcentuales gravan la base ya descontada.
    /// </summary>
    public static TotalesLinea CalcularLinea(
        LineaParaCalculo linea,
        decimal porcentajeServicio)
    {
        var subTotalLinea = linea.Cantidad * linea.PrecioBase;
        // An explicit amount wins over the percentage, even when it is zero. Only a null amount
        // falls back to the percentage of the line subtotal.
        var descuento = linea.MontoDescuento
                        ?? subTotalLinea * (linea.PorcentajeDescuento / 100m);

        var baseConDescuento = subTotalLinea - descuento;
        // Example: 2 units at 1000 with 10% discount give subtotal 2000, discount 200, base 1800
        // and IVA at 13% of 234.
        var iva = baseConDescuento * (linea.TasaIva / 100m);
        var servicio = linea.AplicaServicio
            ? baseConDescuento * (porcentajeServicio / 100m)
            : 0m;
        // A null list counts as no taxes and unknown calculation kinds add zero. Fixed taxes
        // multiply by quantity and ignore the discount.
        var impuestosAdicionales = (linea.ImpuestosAdicionales ?? [])
            .Sum(i => i.TipoCalculo switch
            {
                TipoCalculoImpuestoAdicional.Porcentual =>
                    baseConDescuento * (i.Valor / 100m),
                TipoCalculoImpuestoAdicional.MontoFijoPorUnidad =>
                    i.Valor * linea.Cantidad,
                _ => 0m,
            });

        var totalLinea =
            baseConDescuento + iva + servicio + impuestosAdicionales;

        // Line amounts are not rounded. The last value is the total minus service, taken from the
        // unrounded total.
        return new TotalesLinea(
            subTotalLinea,
            descuento,
            iva,
            servicio,
            impuestosAdicionales,
            totalLinea,
            totalLinea - servicio);
    }

    /// <summary>
    ///     Agrega los montos de las líneas en un resumen de cuenta.
    /// </summary>
    public static TotalesCuenta CalcularCuenta(
        IReadOnlyList<LineaParaCalculo> lineas,
        decimal porcentajeServicio)
    {
        var subtotal = 0m;
        var descuentos = 0m;
        var iva = 0m;
        var servicio = 0m;
        var impuestosAdicionales = 0m;
        foreach (var linea in lineas)
        {
            var totales = CalcularLinea(linea, porcentajeServicio);
            subtotal += totales.SubTotalLinea;
            descuentos += totales.Descuento;
            iva += totales.Iva;
            servicio += totales.Servicio10;
            impuestosAdicionales += totales.ImpuestosAdicionales;
        }

        // Partial sums keep full precision and only the grand total is rounded. Adding each line's
        // rounded total can therefore differ from it by a cent.
        var subTotalNeto = subtotal - descuentos;
        return new TotalesCuenta(
            subtotal,
            descuentos,
            iva,
            servicio,
            impuestosAdicionales,
            subTotalNeto,
            Centavos(subTotalNeto + iva + servicio + impuestosAdicionales));
    }

    /// <summary>
    ///     Reparte un descuento global entre las líneas de una cuenta en
    ///     proporción a su subtotal. Sin subtotales o descuento no hay nada que
    ///     repartir, así que todas las partes salen en cero.
    /// </summary>
    public static IReadOnlyList<decimal> ProrratearDescuentoGlobal(
        IReadOnlyList<decimal> subTotalesLineas,
        decimal montoDescuentoGlobal)
    {
        var sumaSubTotales = subTotalesLineas.Sum();
        // A zero or negative sum, or a discount that is not positive, yields all zeros with one
        // entry per line.
        if (sumaSubTotales <= 0 || montoDescuentoGlobal <= 0)
            return subTotalesLineas.Select(_ => 0m).ToList();

        // Shares are not rounded, so subtotals 30 and 70 with a discount of 10 give 3 and 7.
        return subTotalesLineas
            .Select(subTotal =>
                montoDescuentoGlobal * (subTotal / sumaSubTotales))
            .ToList();
    }
}
