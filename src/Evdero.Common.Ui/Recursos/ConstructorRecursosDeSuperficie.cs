/*
 * Picks one brush for the surface material and one for the border style, and returns both in a new
 * two-entry resource dictionary. Any enum value without its own case gets a solid brush: Surface
 * for surfaces, Divider for borders. AAvalonia always yields a fully opaque color. Translucency
 * therefore comes only from gradient stop alpha or from the brush Opacity.
 */
using Avalonia.Controls;
using Avalonia.Media;
using Evdero.Common.Ui.Colores;
using Evdero.Common.Ui.Temas;

namespace Evdero.Common.Ui.Recursos;

/// <summary>
/// Punto único donde se aplica el valor visual de cada estilo material de superficie: degradado para el cromo,
/// vidrio simulado con su degradado translúcido y gel brillante. También resuelve el pincel del borde según su
/// estilo: trazo neón, degradado de vidrio o divisor liso.
/// </summary>
public static class ConstructorRecursosDeSuperficie
{
    /// <summary>
    /// These three fractions are scaled by 255 to become alpha bytes in the glass and gel
    /// gradients.
    /// </summary>
    private const double RealceReflejoVidrio = 0.14d;
    private const double RealceGelSuperior = 0.35d;
    private const double RealceBordeVidrio = 0.45d;

    public static IResourceDictionary Construir(BloqueColores colores, DefinicionSuperficie superficie, DefinicionBorde borde)
    {
        // Chrome puts SurfaceVariant at the top stop and Surface at the bottom, glass takes its
        // whole-brush opacity from superficie.Opacidad, and gel is tinted from Primary rather than
        // from any surface color.
        IBrush pincelSuperficie = superficie.Material switch
        {
            SurfaceMaterialType.MetallicChrome => DegradadoCromo(colores.SurfaceVariant, colores.Surface),
            SurfaceMaterialType.GlassBackdrop => VidrioSimulado(colores.Surface, superficie.Opacidad),
            SurfaceMaterialType.GelGlossy => GelBrillante(colores.Primary),
            _ => new SolidColorBrush(AAvalonia(colores.Surface))
        };

        // The neon style is just a solid Primary brush, and the glass style fades TextPrimary from
        // partly opaque to fully transparent.
        IBrush pincelBorde = borde.Estilo switch
        {
            BorderRenderingStyle.NeonGlowStroke => new SolidColorBrush(AAvalonia(colores.Primary)),
            BorderRenderingStyle.GlassGradientStroke => BordeVidrio(colores.TextPrimary),
            _ => new SolidColorBrush(AAvalonia(colores.Divider))
        };

        // Each call returns a new dictionary, and these two key strings are the names the brushes
        // are found by.
        return new ResourceDictionary
        {
            ["Brush.SurfaceMaterial"] = pincelSuperficie,
            ["Brush.BordeTema"] = pincelBorde
        };
    }

    /// <summary>
    /// FromRgb sets alpha to 255, so callers that want translucency rebuild the color with
    /// FromArgb.
    /// </summary>
    private static Avalonia.Media.Color AAvalonia(ColorRgb color) => Avalonia.Media.Color.FromRgb(color.R, color.G, color.B);

    // Cromo metálico: degradado vertical de dos paradas, del tono claro arriba al oscuro abajo.
    private static LinearGradientBrush DegradadoCromo(ColorRgb claro, ColorRgb oscuro) => new()
    {
        StartPoint = new Avalonia.RelativePoint(0, 0, Avalonia.RelativeUnit.Relative),
        EndPoint = new Avalonia.RelativePoint(0, 1, Avalonia.RelativeUnit.Relative),
        GradientStops =
        {
            new GradientStop(AAvalonia(claro), 0),
            new GradientStop(AAvalonia(oscuro), 1)
        }
    };

    // Vidrio simulado: tinte con la opacidad de la superficie y un degradado vertical que añade un reflejo en la parte
    // superior.
    private static LinearGradientBrush VidrioSimulado(ColorRgb baseColor, double opacidad)
    {
        Avalonia.Media.Color color = AAvalonia(baseColor);
        // The top stop's alpha averages the base alpha with the reflection strength. That is (255
        // + (int)(255 × 0.14)) / 2 = (255 + 35) / 2 = 145. The gradient reaches full alpha at 0.25
        // and stays there to the bottom, and the whole brush is then scaled by Opacity.
        return new LinearGradientBrush
        {
            Opacity = opacidad,
            StartPoint = new Avalonia.RelativePoint(0, 0, Avalonia.RelativeUnit.Relative),
            EndPoint = new Avalonia.RelativePoint(0, 1, Avalonia.RelativeUnit.Relative),
            GradientStops =
            {
                new GradientStop(Avalonia.Media.Color.FromArgb(
                    (byte)Math.Round((color.A + (int)(255 * RealceReflejoVidrio)) / 2d), color.R, color.G, color.B), 0),
                new GradientStop(color, 0.25),
                new GradientStop(color, 1)
            }
        };
    }

    private static RadialGradientBrush GelBrillante(ColorRgb primario)
    {
        Avalonia.Media.Color color = AAvalonia(primario);
        // Math.Round(255 × 0.35) = Math.Round(89.25) = 89, so the highlight is white at alpha 89.
        // It sits near the top (0.5, 0.15) and blends into the primary color at 0.9 of the box
        // size.
        Avalonia.Media.Color blanco = Avalonia.Media.Color.FromArgb((byte)Math.Round(255 * RealceGelSuperior), 255, 255, 255);
        return new RadialGradientBrush
        {
            Center = new Avalonia.RelativePoint(0.5, 0.15, Avalonia.RelativeUnit.Relative),
            GradientOrigin = new Avalonia.RelativePoint(0.5, 0.15, Avalonia.RelativeUnit.Relative),
            RadiusX = new Avalonia.RelativeScalar(0.9, Avalonia.RelativeUnit.Relative),
            RadiusY = new Avalonia.RelativeScalar(0.9, Avalonia.RelativeUnit.Relative),
            GradientStops =
            {
                new GradientStop(blanco, 0),
                new GradientStop(color, 1)
            }
        };
    }

    private static LinearGradientBrush BordeVidrio(ColorRgb tinte)
    {
        // The top stop's alpha is Math.Round(255 × 0.45) = 115, and the bottom stop's alpha is 0,
        // so the stroke fades out toward the bottom edge.
        Avalonia.Media.Color color = AAvalonia(tinte);
        return new LinearGradientBrush
        {
            StartPoint = new Avalonia.RelativePoint(0, 0, Avalonia.RelativeUnit.Relative),
            EndPoint = new Avalonia.RelativePoint(0, 1, Avalonia.RelativeUnit.Relative),
            GradientStops =
            {
                new GradientStop(Avalonia.Media.Color.FromArgb((byte)Math.Round(255 * RealceBordeVidrio), color.R, color.G, color.B), 0),
                new GradientStop(Avalonia.Media.Color.FromArgb(0, color.R, color.G, color.B), 1)
            }
        };
    }
}
