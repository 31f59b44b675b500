namespace Evdero.Common.Ui.Colores;

/// <summary>
/// Cálculos de contraste según WCAG para elegir un color de texto legible sobre un fondo.
/// </summary>
public static class ContrasteWcag
{
    /// <summary>Devuelve blanco o negro, el que tenga mayor contraste con el fondo.</summary>
    public static ColorRgb TextoContrastante(ColorRgb fondo)
    {
        // Reference luminances: pure white is 1.0 and pure black is 0.0.
        var luminanciaFondo = LuminanciaRelativa(fondo);
        var contrasteBlanco = Contraste(luminanciaFondo, 1.0);
        var contrasteNegro = Contraste(luminanciaFondo, 0.0);

        // A tie goes to white because of >=.
        return contrasteBlanco >= contrasteNegro
            ? new ColorRgb(255, 255, 255)
            : new ColorRgb(0, 0, 0);
    }

    private static double LuminanciaRelativa(ColorRgb color)
    {
        // The weights sum to 1, so the result stays in [0, 1].
        return 0.2126 * LuminanciaCanal(color.R)
            + 0.7152 * LuminanciaCanal(color.G)
            + 0.0722 * LuminanciaCanal(color.B);
    }

    private static double LuminanciaCanal(byte canal)
    {
        var valor = canal / 255.0;
        // sRGB linearization: dark values are linear and the rest follow a 2.4 power curve.
        return valor <= 0.03928
            ? valor / 12.92
            : Math.Pow((valor + 0.055) / 1.055, 2.4);
    }

    private static double Contraste(double luminanciaFondo, double luminanciaTexto)
    {
        var mayor = Math.Max(luminanciaFondo, luminanciaTexto);
        var menor = Math.Min(luminanciaFondo, luminanciaTexto);
        // The +0.05 keeps the denominator nonzero for black. The ratio ranges from 1 to 21; white
        // over black is 1.05 / 0.05 = 21.
        return (mayor + 0.05) / (menor + 0.05);
    }
}
