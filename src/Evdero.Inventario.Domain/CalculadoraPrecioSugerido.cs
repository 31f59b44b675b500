namespace Evdero.Inventario.Domain;

/// <summary>
/// Fórmula pura de Precio Base sugerido:
/// <code>PrecioBase = (CostoDirecto + CostoIndirecto) × (1 + %Impuesto/100) / (1 - Margen/100)</code>.
/// Función estática sin estado: no toca BD ni consume servicios externos, suficiente para
/// invocarse síncronamente desde el formulario. El resultado se redondea a 2 decimales como
/// cualquier monto monetario.
/// </summary>
public static class CalculadoraPrecioSugerido
{
    /// <summary>
    /// This is the shared unrounded core, so each public method rounds only once, at its last step.
    /// </summary>
    private static decimal? PrecioBaseSinRedondear(decimal costoDirecto, decimal costoIndirecto, decimal margenGanancia, decimal tasaIva)
    {
        // Un margen fuera de [0, 100) dividiría por cero o por un denominador negativo:
        // la función devuelve null ante entradas inválidas en vez de lanzar.
        if (margenGanancia < 0m || margenGanancia >= 100m)
        {
            return null;
        }

        var costoBase = costoDirecto + costoIndirecto;
        var conIva = costoBase * (1m + tasaIva / 100m);
        // Example: costs 600 + 100, IVA 13% and margin 30% give 700 × 1.13 = 791, then 791 / 0.7 =
        // 1130.
        var precioBase = conIva / (1m - margenGanancia / 100m);
        return precioBase;
    }

    public static decimal? PrecioBaseSugerido(decimal costoDirecto, decimal costoIndirecto, decimal margenGanancia, decimal tasaIva)
    {
        var precio = PrecioBaseSinRedondear(costoDirecto, costoIndirecto, margenGanancia, tasaIva);
        return precio is null ? null : Math.Round(precio.Value, 2);
    }

    public static decimal? PrecioMenuSugerido(decimal costoDirecto, decimal costoIndirecto, decimal margenGanancia, decimal tasaIva)
    {
        // Precio Menú: lo que paga el cliente, con IVA, sin descuento.
        // Se redondea a 2 decimales en el último paso (igual que el resto de montos visibles).
        var precioBase = PrecioBaseSinRedondear(costoDirecto, costoIndirecto, margenGanancia, 0m);
        // IVA is passed as 0 above and applied here instead. Costs 700 at margin 30% give 1000,
        // and 1000 × 1.13 = 1130.00.
        return precioBase is null ? null : Math.Round(precioBase.Value * (1m + tasaIva / 100m), 2);
    }
}
