namespace Evdero.Facturacion.Domain;

/// <summary>
/// Servicio de dominio puro que calcula todos los totales fiscales de un comprobante.
/// Usa MidpointRounding.AwayFromZero para el redondeo a 5 decimales (estándar ATV).
/// </summary>
public static class CalculadoraTotalesFiscales {
    /// <summary>
    /// Every amount below is rounded to 5 decimals, with midpoints rounded away from zero.
    /// </summary>
    private const int DecimalesFiscales = 5;

    /// <summary>
    /// Calcula los 4 montos fiscales de una sola línea.
    /// Fórmulas (redondeo a 5 decimales en cada paso):
    ///   MontoTotal     = Cantidad × PrecioUnitario
    ///   SubTotal       = MontoTotal − MontoDescuento
    ///   IvaMonto       = SubTotal × (TasaIva / 100)
    ///   MontoTotalLinea = SubTotal + IvaMonto + ImpuestosAdicionales
    /// </summary>
    public static TotalesLineaFiscal CalcularLinea(LineaParaCalculoFiscal linea) {
        // Each step rounds before the next step uses it. Example: quantity 3 at 1.333335 gives
        // 4.000005, which rounds to 4.00001. A discount of 0.5 leaves 3.50001. IVA at 13% is
        // 0.4550013, which rounds to 0.45500, and the line total is 3.95501.
        decimal montoTotal = Math.Round(linea.Cantidad * linea.PrecioUnitario, DecimalesFiscales, MidpointRounding.AwayFromZero);
        decimal subTotal = Math.Round(montoTotal - linea.MontoDescuento, DecimalesFiscales, MidpointRounding.AwayFromZero);
        // TasaIva is a percentage, such as 13 for 13%, not a fraction.
        decimal ivaMonto = Math.Round(subTotal * (linea.TasaIva / 100m), DecimalesFiscales, MidpointRounding.AwayFromZero);
        decimal montoTotalLinea = Math.Round(subTotal + ivaMonto + linea.TotalImpuestosAdicionales, DecimalesFiscales, MidpointRounding.AwayFromZero);

        return new TotalesLineaFiscal(subTotal, montoTotal, ivaMonto, montoTotalLinea);
    }

    /// <summary>
    /// Calcula el resumen fiscal consolidado del comprobante a partir de todas las líneas.
    /// TotalVenta = Suma de MontoTotal de todas las líneas
    /// TotalVentaNeta = TotalVenta − TotalDescuentos
    /// TotalComprobante = TotalVentaNeta + TotalImpuesto + TotalImpuestosAdicionales + MontoServicio10
    /// </summary>
    public static ResumenFiscal CalcularResumen(
        IReadOnlyList<LineaParaResumenFiscal> lineas,
        decimal totalImpuestosAdicionales,
        decimal montoServicio10) {

        // Redondea montoServicio10 por si viene sin redondear.
        montoServicio10 = Math.Round(montoServicio10, DecimalesFiscales, MidpointRounding.AwayFromZero);

        // Each category sums MontoTotal before discount. An empty list gives zeros everywhere.
        TotalesPorCategoria totalesMercancia = new(
            SumaMontoTotal(lineas, TipoBienServicio.Mercancia, TipoImpuesto.Gravado),
            SumaMontoTotal(lineas, TipoBienServicio.Mercancia, TipoImpuesto.Exento),
            SumaMontoTotal(lineas, TipoBienServicio.Mercancia, TipoImpuesto.NoSujeto)
        );

        TotalesPorCategoria totalesServicio = new(
            SumaMontoTotal(lineas, TipoBienServicio.Servicio, TipoImpuesto.Gravado),
            SumaMontoTotal(lineas, TipoBienServicio.Servicio, TipoImpuesto.Exento),
            SumaMontoTotal(lineas, TipoBienServicio.Servicio, TipoImpuesto.NoSujeto)
        );

        // The sums are not rounded again. Adding values that already have 5 decimals, as
        // CalcularLinea produces, stays at 5 decimals.
        decimal totalVenta = lineas.Sum(l => l.MontoTotal);
        decimal totalDescuentos = lineas.Sum(l => l.MontoDescuento);
        decimal totalVentaNeta = totalVenta - totalDescuentos;
        decimal totalImpuesto = lineas.Sum(l => l.MontoImpuestoIva);
        // totalImpuestosAdicionales is added as given. It is not derived from the lines here.
        decimal totalComprobante = totalVentaNeta + totalImpuesto + totalImpuestosAdicionales + montoServicio10;

        return new ResumenFiscal(
            totalesMercancia,
            totalesServicio,
            totalVenta,
            totalDescuentos,
            totalVentaNeta,
            totalImpuesto,
            totalImpuestosAdicionales,
            montoServicio10,
            totalComprobante
        );
    }

    /// <summary>
    /// Calcula el desglose por tarifa IVA y por código de impuesto adicional para el resumen fiscal.
    /// </summary>
    public static IReadOnlyList<DesgloseImpuesto> CalcularDesgloseImpuesto(IReadOnlyCollection<LineaComprobante> lineas) {
        // Every IVA tarifa present gets one entry, including tarifas whose total is zero.
        IEnumerable<DesgloseImpuesto> desgloseIva = lineas
            .GroupBy(l => l.CodigoTarifaIva)
            .Select(g => new DesgloseImpuesto(
                CodigoTarifaIva: g.Key,
                CodigoImpuestoAdicional: null,
                TotalImpuesto: g.Sum(l => l.MontoImpuestoIva.Monto)));

        // Lines with no additional taxes add nothing. Each code gets one entry with its amounts
        // summed across all lines.
        IEnumerable<DesgloseImpuesto> desgloseAdicional = lineas
            .SelectMany(l => l.ImpuestosAdicionales)
            .GroupBy(a => a.Codigo)
            .Select(g => new DesgloseImpuesto(
                CodigoTarifaIva: null,
                CodigoImpuestoAdicional: g.Key,
                TotalImpuesto: g.Sum(a => a.Monto.Monto)));

        // IVA entries come first, then additional-tax entries. An empty input gives an empty list.
        return [.. desgloseIva, .. desgloseAdicional];
    }

    /// <summary>Indica si alguna línea del comprobante tiene el impuesto adicional de bebidas alcohólicas.</summary>
    public static bool ContieneLineaDeAlcohol(IReadOnlyCollection<LineaComprobante> lineas) =>
        lineas.Any(l => l.ImpuestosAdicionales.Any(a => a.Codigo == CodigoImpuestoAdicional.EspecificoBebidasAlcoholicas));

    /// <summary>
    /// Only lines matching both the good or service type and the tax type are summed. No match
    /// gives 0.
    /// </summary>
    private static decimal SumaMontoTotal(
        IReadOnlyList<LineaParaResumenFiscal> lineas,
        TipoBienServicio tipoBien,
        TipoImpuesto tipoImpuesto) =>
        lineas
            .Where(l => l.TipoBienServicio == tipoBien && l.TipoImpuesto == tipoImpuesto)
            .Sum(l => l.MontoTotal);
}
