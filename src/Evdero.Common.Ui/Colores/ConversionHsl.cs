namespace Evdero.Common.Ui.Colores;

/// <summary>
/// Conversión entre espacios de color RGB y HSL. Todas las funciones se mantienen puras
/// (sin efectos secundarios) para facilitar su uso en motores de paleta.
/// </summary>
public static class ConversionHsl
{
    /// <summary>Convierte un color RGB sRGB (bytes) a HSL.</summary>
    public static Hsl DesdeRgb(ColorRgb color)
    {
        var r = color.R / 255.0;
        var g = color.G / 255.0;
        var b = color.B / 255.0;

        var maximo = Math.Max(r, Math.Max(g, b));
        var minimo = Math.Min(r, Math.Min(g, b));
        var luminosidad = (maximo + minimo) / 2.0;

        // For gray, hue and saturation are set to 0. This also avoids dividing by a zero delta
        // below.
        if (maximo == minimo)
        {
            return new Hsl(0, 0, luminosidad);
        }

        var delta = maximo - minimo;
        var saturacion = luminosidad > 0.5
            ? delta / (2 - maximo - minimo)
            : delta / (maximo + minimo);

        double matiz;
        if (maximo == r)
        {
            // C# % keeps the dividend's sign, so when g < b this stays negative and is corrected
            // below.
            matiz = ((g - b) / delta) % 6.0;
        }
        else if (maximo == g)
        {
            matiz = ((b - r) / delta) + 2.0;
        }
        else
        {
            matiz = ((r - g) / delta) + 4.0;
        }

        matiz *= 60.0;
        if (matiz < 0)
        {
            matiz += 360.0;
        }

        return new Hsl(matiz, saturacion, luminosidad);
    }

    /// <summary>Convierte un color HSL (h en grados, s y l normalizados) a RGB sRGB (bytes).</summary>
    public static ColorRgb ARgb(Hsl hsl)
    {
        // Wraps any hue, including negatives, into [0, 360): -30 becomes 330.
        var matiz = ((hsl.H % 360.0) + 360.0) % 360.0;
        var saturacion = Math.Clamp(hsl.S, 0, 1);
        var luminosidad = Math.Clamp(hsl.L, 0, 1);

        if (saturacion == 0)
        {
            // Ties round up: l = 0.5 gives 127.5, which becomes 128.
            var gris = (byte)Math.Round(luminosidad * 255.0, MidpointRounding.AwayFromZero);
            return new ColorRgb(gris, gris, gris);
        }

        var c = (1 - Math.Abs(2 * luminosidad - 1)) * saturacion;
        var x = c * (1 - Math.Abs(((matiz / 60.0) % 2) - 1));
        var m = luminosidad - c / 2.0;

        // Each arm covers one 60° sector. Because hue is below 360, the last arm covers 300–360.
        var (r1, g1, b1) = matiz switch
        {
            < 60 => (c, x, 0.0),
            < 120 => (x, c, 0.0),
            < 180 => (0.0, c, x),
            < 240 => (0.0, x, c),
            < 300 => (x, 0.0, c),
            _ => (c, 0.0, x),
        };

        var r = (byte)Math.Round((r1 + m) * 255.0, MidpointRounding.AwayFromZero);
        var g = (byte)Math.Round((g1 + m) * 255.0, MidpointRounding.AwayFromZero);
        var b = (byte)Math.Round((b1 + m) * 255.0, MidpointRounding.AwayFromZero);
        return new ColorRgb(r, g, b);
    }
}
