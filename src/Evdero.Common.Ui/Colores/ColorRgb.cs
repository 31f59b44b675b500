using System.Globalization;

namespace Evdero.Common.Ui.Colores;

/// <summary>Color sRGB opaco de 8 bits por canal, independiente de Avalonia.</summary>
public readonly record struct ColorRgb(byte R, byte G, byte B)
{
    /// <summary>Lee un color escrito como <c>#RRGGBB</c>.</summary>
    public static ColorRgb DesdeHex(string hex)
    {
        // A leading '#' is optional, and text that is not hex makes int.Parse throw. The byte
        // casts keep eight bits per channel: "1A2B3C" gives R 0x1A, G 0x2B, B 0x3C.
        var valor = int.Parse(hex.TrimStart('#'), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
        return new ColorRgb((byte)(valor >> 16), (byte)(valor >> 8), (byte)valor);
    }
}
