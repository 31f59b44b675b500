/*
 * Builds a second resource dictionary from a color block and a structural theme definition. It
 * holds soft state surfaces with their text and border tints, a tertiary text brush averaged from
 * two text colors, a darkened outline, a bottom-only corner radius, and four decorative brushes
 * chosen by the declared decoration. Construir fills the fixed keys first, then AgregarDecoracion
 * writes the decoration keys into the same dictionary. Most colors go RGB to HSL through
 * ConversionHsl, have their saturation or lightness adjusted, and go back to RGB before being
 * wrapped in a brush.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Media;
using Evdero.Common.Ui.Colores;
using Evdero.Common.Ui.Temas;

namespace Evdero.Common.Ui.Recursos;

/// <summary>Produce los recursos derivables: pares "Surface"/"OnSurface" suaves, terciario interpolado y banda decorativa según el tipo de decoración.</summary>
public static class ConstructorRecursosDeAcento
{
    /// <summary>Construye un ResourceDictionary con los pares pastel para <c>Success</c>, <c>Warning</c> e <c>Info</c>, la interpolación terciaria entre <c>TextSecondary</c> y <c>TextMuted</c>, el Brush.BordeFuerte (Outline oscurecido proporcionalmente, sin cambiar el matiz), el radio inferior global y los recursos decorativos según la decoración declarada en la estructura.</summary>
    public static IResourceDictionary Construir(BloqueColores colores, DefinicionTemaEstructural estructura)
    {
        // The tint helpers replace lightness with a constant (surface 0.92, border 0.75, text
        // 0.3), so every state keeps the same light-to-dark order whatever the accent's own
        // lightness. Only hue and saturation follow the accent. Warning is the only state that
        // also gets a border key. Avalonia's CornerRadius order is top-left, top-right,
        // bottom-right, bottom-left, so only the two bottom corners take RadioContenedor.
        var recursos = new ResourceDictionary
        {
            ["Brush.SuccessSurface"] = Pincel(TintoSuperficie(colores.Success)),
            ["Brush.OnSuccessSurface"] = Pincel(TintoTexto(colores.Success)),
            ["Brush.WarningSurface"] = Pincel(TintoSuperficie(colores.Warning)),
            ["Brush.OnWarningSurface"] = Pincel(TintoTexto(colores.Warning)),
            ["Brush.WarningSurfaceBorde"] = Pincel(TintoBorde(colores.Warning)),
            ["Brush.InfoSurface"] = Pincel(TintoSuperficie(colores.Info)),
            ["Brush.OnInfoSurface"] = Pincel(TintoTexto(colores.Info)),
            ["Brush.PrimarySurface"] = Pincel(TintoSuperficie(colores.Primary)),
            ["Brush.TextTerciario"] = Pincel(PromedioL(colores.TextSecondary, colores.TextMuted)),
            ["Brush.BordeFuerte"] = Pincel(OscurecerProporcional(colores.Outline, 0.75)),
            ["Radius.GlobalBottom"] = new CornerRadius(0, 0, estructura.RadioContenedor, estructura.RadioContenedor)
        };

        // This runs after the initializer so the decoration keys land in the same instance that is
        // returned.
        AgregarDecoracion(recursos, colores, estructura.Decoracion);
        return recursos;
    }

    /// <summary>Decide los recursos decorativos según <see cref="DecoracionEstructural"/>.</summary>
    private static void AgregarDecoracion(ResourceDictionary recursos, BloqueColores colores, DecoracionEstructural decoracion)
    {
        // Every branch, default included, writes the same four keys: FondoAmbiental,
        // TexturaAmbiental, SuperficieFlotante and AvatarFondo. Code that reads them can therefore
        // find them for any decoration value. Any value without its own case falls to default,
        // which uses plain palette colors with no derivation.
        switch (decoracion)
        {
            case DecoracionEstructural.LavadoSuave:
                recursos["Brush.FondoAmbiental"] = LavadoSuave();
                // The byte passed to TexturaPuntos is the line alpha out of 255, so 10 draws the
                // grid at roughly 4% opacity.
                recursos["Brush.TexturaAmbiental"] = TexturaPuntos(colores.Shadow, 10);
                // An alpha of 252 out of 255 is almost opaque, while the 224 used for VidrioAcento
                // lets about 12% of the background through.
                recursos["Brush.SuperficieFlotante"] = TranslucidoDeSuperficie(colores.Surface, 252);
                recursos["Brush.AvatarFondo"] = Pincel(TintoCalido(colores.Warning));
                break;
            case DecoracionEstructural.VidrioAcento:
                recursos["Brush.FondoAmbiental"] = VidrioAcento(colores.Primary, colores.Background);
                recursos["Brush.TexturaAmbiental"] = TexturaPuntos(colores.Primary, 8);
                recursos["Brush.SuperficieFlotante"] = TranslucidoDeSuperficie(colores.Surface, 224);
                recursos["Brush.AvatarFondo"] = Pincel(TintoSuperficie(colores.Primary));
                break;
            case DecoracionEstructural.CromoMetalico:
                recursos["Brush.FondoAmbiental"] = CromoMetalico(colores.SurfaceVariant, colores.Surface);
                recursos["Brush.TexturaAmbiental"] = TexturaPuntos(colores.Outline, 20);
                // This branch uses an opaque SurfaceVariant brush, not a translucent surface.
                recursos["Brush.SuperficieFlotante"] = Pincel(colores.SurfaceVariant);
                // The factor 0.85 scales the outline's lightness; for example, L 0.6 becomes 0.51.
                recursos["Brush.AvatarFondo"] = Pincel(OscurecerProporcional(colores.Outline, 0.85));
                break;
            case DecoracionEstructural.NeonVibrante:
                recursos["Brush.FondoAmbiental"] = NeonVibrante(colores.Primary, colores.Secondary);
                recursos["Brush.TexturaAmbiental"] = TexturaPuntos(colores.Primary, 20);
                recursos["Brush.SuperficieFlotante"] = TranslucidoDeSuperficie(colores.Surface, 240);
                recursos["Brush.AvatarFondo"] = Pincel(TintoCalido(colores.Secondary));
                break;
            default:
                recursos["Brush.FondoAmbiental"] = Pincel(colores.Background);
                recursos["Brush.TexturaAmbiental"] = TexturaPuntos(colores.TextPrimary, 20);
                recursos["Brush.SuperficieFlotante"] = Pincel(colores.Surface);
                recursos["Brush.AvatarFondo"] = Pincel(colores.SurfaceVariant);
                break;
        }
    }

    /// <summary>
    /// Color.FromRgb sets alpha to 255, so the brush is opaque and built only from the R, G and B
    /// channels.
    /// </summary>
    private static SolidColorBrush Pincel(ColorRgb color)
        => new(Color.FromRgb(color.R, color.G, color.B));

    /// <summary>
    /// The alpha is a byte from 0 to 255 and is applied per color, not as brush opacity.
    /// </summary>
    private static SolidColorBrush TranslucidoDeSuperficie(ColorRgb color, byte alfa)
        => new(Color.FromArgb(alfa, color.R, color.G, color.B));

    /// <summary>Superficie pastel: matiz del acento con saturación ampliada (máximo 0.85) y luminosidad 0.92.</summary>
    private static ColorRgb TintoSuperficie(ColorRgb origen)
    {
        Hsl hsl = ConversionHsl.DesdeRgb(origen);
        // Saturation is boosted by 10% and capped: S 0.5 becomes 0.55, while S 0.8 becomes 0.88
        // and is clamped to 0.85. Lightness is replaced outright.
        Hsl resultado = hsl with { S = Math.Clamp(hsl.S * 1.1, 0, 0.85), L = 0.92 };
        return ConversionHsl.ARgb(resultado);
    }

    /// <summary>Texto sobre la superficie: mismo matiz, saturación ligeramente reducida y luminosidad 0.3 (más oscuro que el acento).</summary>
    private static ColorRgb TintoTexto(ColorRgb origen)
    {
        Hsl hsl = ConversionHsl.DesdeRgb(origen);
        // Example: S 0.6 becomes 0.54 and L is forced to 0.3, giving a dark text of the same hue
        // to sit on the 0.92 surface.
        Hsl resultado = hsl with { S = Math.Clamp(hsl.S * 0.90, 0, 1), L = 0.3 };
        return ConversionHsl.ARgb(resultado);
    }

    /// <summary>Borde apagado del estado sobre su superficie: mismo matiz, más claro que el texto y más oscuro que la superficie.</summary>
    private static ColorRgb TintoBorde(ColorRgb origen)
    {
        Hsl hsl = ConversionHsl.DesdeRgb(origen);
        // Example: S 0.6 becomes 0.51 and L becomes 0.75, which sits between the text at 0.3 and
        // the surface at 0.92.
        Hsl resultado = hsl with { S = Math.Clamp(hsl.S * 0.85, 0, 0.9), L = 0.75 };
        return ConversionHsl.ARgb(resultado);
    }

    /// <summary>Tinte claro: conserva el matiz, limita la saturación a 0.9 y fija la luminosidad en 0.78.</summary>
    private static ColorRgb TintoCalido(ColorRgb origen)
    {
        Hsl hsl = ConversionHsl.DesdeRgb(origen);
        // Saturation below 0.9 passes through unchanged, and S 1.0 becomes 0.9. L 0.78 makes the
        // result lighter than the text tint but darker than the surface tint.
        Hsl resultado = hsl with { S = Math.Clamp(hsl.S, 0, 0.9), L = 0.78 };
        return ConversionHsl.ARgb(resultado);
    }

    /// <summary>Reduce la luminosidad multiplicándola por un factor, acotada entre 0.05 y 0.95, sin cambiar el matiz.</summary>
    private static ColorRgb OscurecerProporcional(ColorRgb origen, double factor)
    {
        Hsl hsl = ConversionHsl.DesdeRgb(origen);
        // Example with factor 0.75: L 0.8 becomes 0.6, and L 0.04 becomes 0.03, which is clamped
        // up to 0.05. The clamp keeps the result from reaching pure black or white.
        Hsl resultado = hsl with { L = Math.Clamp(hsl.L * factor, 0.05, 0.95) };
        return ConversionHsl.ARgb(resultado);
    }

    /// <summary>Promedio de matiz, saturación y luminosidad entre dos colores.</summary>
    private static ColorRgb PromedioL(ColorRgb a, ColorRgb b)
    {
        Hsl ha = ConversionHsl.DesdeRgb(a);
        Hsl hb = ConversionHsl.DesdeRgb(b);
        // Each component is a plain arithmetic mean; for example, lightness 0.4 and 0.6 give 0.5.
        return ConversionHsl.ARgb(new Hsl((ha.H + hb.H) / 2, (ha.S + hb.S) / 2, (ha.L + hb.L) / 2));
    }

    /// <summary>
    /// Four fixed stops run diagonally from top-left to bottom-right. No palette color is used, so
    /// this background is the same for every palette.
    /// </summary>
    private static LinearGradientBrush LavadoSuave()
        => new()
        {
            StartPoint = new RelativePoint(0, 0, RelativeUnit.Relative),
            EndPoint = new RelativePoint(1, 1, RelativeUnit.Relative),
            GradientStops =
            {
                new GradientStop(Color.Parse("#FFFFFF"), 0),
                new GradientStop(Color.Parse("#FFF5F3"), 0.30),
                new GradientStop(Color.Parse("#F0F7FF"), 0.70),
                new GradientStop(Color.Parse("#F3E8FF"), 1)
            }
        };

    private static LinearGradientBrush VidrioAcento(ColorRgb primary, ColorRgb background)
    {
        // The top stop equals Brush.PrimarySurface's color, and it fades vertically into the plain
        // Background at the bottom.
        var superficiePastel = TintoSuperficie(primary);
        return new LinearGradientBrush
        {
            StartPoint = new RelativePoint(0, 0, RelativeUnit.Relative),
            EndPoint = new RelativePoint(0, 1, RelativeUnit.Relative),
            GradientStops =
        {
            new GradientStop(Color.FromRgb(superficiePastel.R, superficiePastel.G, superficiePastel.B), 0),
            new GradientStop(Color.FromRgb(background.R, background.G, background.B), 1)
        }
        };
    }

    /// <summary>
    /// Top to bottom from the first argument to the second; the caller passes SurfaceVariant and
    /// then Surface.
    /// </summary>
    private static LinearGradientBrush CromoMetalico(ColorRgb claro, ColorRgb oscuro)
        => new()
        {
            StartPoint = new RelativePoint(0, 0, RelativeUnit.Relative),
            EndPoint = new RelativePoint(0, 1, RelativeUnit.Relative),
            GradientStops =
        {
            new GradientStop(Color.FromRgb(claro.R, claro.G, claro.B), 0),
            new GradientStop(Color.FromRgb(oscuro.R, oscuro.G, oscuro.B), 1)
        }
        };

    private static LinearGradientBrush NeonVibrante(ColorRgb primary, ColorRgb secondary)
    {
        // Both ends go through TintoCalido, so the diagonal runs between two tints of equal
        // lightness (0.78) and differs only in hue and saturation.
        var neonPrimario = TintoCalido(primary);
        var neonSecundario = TintoCalido(secondary);
        return new LinearGradientBrush
        {
            StartPoint = new RelativePoint(0, 0, RelativeUnit.Relative),
            EndPoint = new RelativePoint(1, 1, RelativeUnit.Relative),
            GradientStops =
        {
            new GradientStop(Color.FromRgb(neonPrimario.R, neonPrimario.G, neonPrimario.B), 0),
            new GradientStop(Color.FromRgb(neonSecundario.R, neonSecundario.G, neonSecundario.B), 1)
        }
        };
    }

    /// <summary>Textura <c>DrawingBrush</c> de cuadrícula repetitiva de 40 px en el color y alfa indicados.</summary>
    private static DrawingBrush TexturaPuntos(ColorRgb color, byte alfa)
    {
        // Two 1-px lines start at the origin of a 40×40 cell, one along the top edge and one down
        // the left edge. Once tiled, they repeat into a full grid.
        var drawing = new GeometryDrawing
        {
            Pen = new Pen(new SolidColorBrush(Color.FromArgb(alfa, color.R, color.G, color.B)), 1.0),
            Geometry = new GeometryGroup
            {
                Children =
            {
                new LineGeometry { StartPoint = new Point(0, 0), EndPoint = new Point(40, 0) },
                new LineGeometry { StartPoint = new Point(0, 0), EndPoint = new Point(0, 40) }
            }
            }
        };
        // The source and destination rectangles are both 40×40 in absolute units, so each tile is
        // drawn at 1:1 scale and repeated by TileMode.Tile.
        return new DrawingBrush
        {
            TileMode = TileMode.Tile,
            SourceRect = new RelativeRect(0, 0, 40, 40, RelativeUnit.Absolute),
            DestinationRect = new RelativeRect(0, 0, 40, 40, RelativeUnit.Absolute),
            Drawing = drawing
        };
    }
}
