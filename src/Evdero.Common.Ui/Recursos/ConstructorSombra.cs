using Avalonia.Media;
using Evdero.Common.Ui.Colores;
using Evdero.Common.Ui.Temas;

namespace Evdero.Common.Ui.Recursos;

/// <summary>
/// Convierte una sombra abstracta del tema en un BoxShadows de Avalonia con la opacidad ya aplicada al canal alfa del
/// color, para que el consumidor no tenga que conocer la representación interna ni multiplicar nada a mano.
/// </summary>
public static class ConstructorSombra
{
    public static BoxShadows Construir(ColorRgb color, DefinicionSombra sombra)
    {
        string texto = CapaComoTexto(color, sombra);

        // Builds text such as "0 2 8 0 #33RRGGBB" and lets BoxShadows.Parse produce the value.
        return BoxShadows.Parse(texto);
    }
    public static BoxShadows ConstruirDobleCapa(ColorRgb color, DefinicionSombra ambiental, DefinicionSombra contacto)
    {
        // The layers are comma-separated with the ambient layer first, then the contact layer.
        string texto = CapaComoTexto(color, ambiental) + ", " + CapaComoTexto(color, contacto);

        return BoxShadows.Parse(texto);
    }
    private static string CapaComoTexto(ColorRgb color, DefinicionSombra sombra)
    {
        // Opacity is expected in 0..1. For example, 0.2 × 255 = 51 gives alpha 0x33, with
        // midpoints rounded away from zero.
        var escalado = Avalonia.Media.Color.FromArgb(
            (byte)Math.Round(sombra.Opacidad * 255, MidpointRounding.AwayFromZero),
            color.R,
            color.G,
            color.B);

        // Invariant formatting keeps "." as the decimal separator whatever the current culture, so
        // the text parses the same everywhere.
        return FormattableString.Invariant($"{sombra.OffsetX} {sombra.OffsetY} {sombra.Blur} {sombra.Spread} #{escalado.A:X2}{escalado.R:X2}{escalado.G:X2}{escalado.B:X2}");
    }
}
