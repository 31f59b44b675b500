/*
 * Turns a structural theme definition and a density definition, such as one from
 * CatalogoDensidades.Obtener, into one flat resource dictionary. It holds corner radii, border
 * thicknesses, raw shadow numbers, control sizes, spacing, bevel brushes and heading typography.
 * Most entries copy a field directly. A few derive partial or doubled values from a single field,
 * and the heading font and weight depend on the typography family.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Media;
using Evdero.Common.Ui.Colores;
using Evdero.Common.Ui.Densidad;
using Evdero.Common.Ui.Temas;

namespace Evdero.Common.Ui.Recursos;

/// <summary>
/// Punto único donde la geometría, la sombra y los bordes del DefinicionTemaEstructural se vuelven recursos
/// consumibles en XAML. Con este fichero el catálogo de estructura deja de ser codificación fija: cambiar geometria,
/// sombras o la forma del borde es editar datos, no código.
/// </summary>
public static class ConstructorRecursosDeTema
{
    public static IResourceDictionary Construir(DefinicionTemaEstructural estructura, DefinicionDensidad densidad)
    {
        // With GrosorBorde 1, ThicknessTop is (1,1,1,0), ThicknessBottom is (0,0,0,1) and
        // ThicknessFocus is 2. RadioSmallTop rounds only the top-left and top-right corners. With
        // Normal density, PaddingBoton 16 becomes Thickness(16,0), which is horizontal padding
        // only, while PaddingControl reuses EspacioControl. Shadow numbers are stored unconverted.
        // Heading weight is Black only for EditorialHeavy and Bold otherwise.
        return new ResourceDictionary
        {
            ["Radius.Small"] = new CornerRadius(estructura.RadioPequeno),
            ["Radius.Medium"] = new CornerRadius(estructura.RadioMedio),
            ["Radius.Large"] = new CornerRadius(estructura.RadioGrande),
            ["Radius.Card"] = new CornerRadius(estructura.RadioTarjeta),
            ["Radius.Global"] = new CornerRadius(estructura.RadioContenedor),
            ["Radius.Pill"] = new CornerRadius(estructura.RadioPill),
            ["Radius.SmallTop"] = new CornerRadius(estructura.RadioPequeno, estructura.RadioPequeno, 0, 0),
            ["Border.Thickness"] = new Thickness(estructura.GrosorBorde),
            ["Border.ThicknessTop"] = new Thickness(estructura.GrosorBorde, estructura.GrosorBorde, estructura.GrosorBorde, 0),
            ["Border.ThicknessBottom"] = new Thickness(0, 0, 0, estructura.GrosorBorde),
            ["Border.ThicknessFocus"] = new Thickness(estructura.GrosorBorde * 2),
            ["Shadow.OffsetX"] = estructura.Sombra.OffsetX,
            ["Shadow.OffsetY"] = estructura.Sombra.OffsetY,
            ["Shadow.Blur"] = estructura.Sombra.Blur,
            ["Shadow.Opacidad"] = estructura.Sombra.Opacidad,
            ["Size.AlturaBoton"] = densidad.AlturaBoton,
            ["Size.AlturaCampo"] = densidad.AlturaCampo,
            ["Size.AlturaBarraHerramientas"] = densidad.AlturaBarraHerramientas,
            ["Spacing.RellenoTarjeta"] = new Thickness(densidad.RellenoTarjeta),
            ["Spacing.EspacioControl"] = densidad.EspacioControl,
            ["Spacing.EspacioSeccion"] = densidad.EspacioSeccion,
            ["Spacing.EspacioPanel"] = densidad.EspacioPanel,
            ["Spacing.PaddingBoton"] = new Thickness(densidad.PaddingBoton, 0),
            ["Spacing.PaddingCampo"] = new Thickness(densidad.PaddingCampo),
            ["Spacing.PaddingControl"] = new Thickness(densidad.EspacioControl),
            ["Spacing.PaddingSeccion"] = new Thickness(densidad.EspacioSeccion),
            ["Border.BevelWidth"] = new Thickness(estructura.Borde.BevelWidth),
            ["Brush.BevelLuz"] = PincelDesde(estructura.Borde.BevelLuz),
            ["Brush.BevelSombra"] = PincelDesde(estructura.Borde.BevelSombra),
            ["FontFamily.Heading"] = MapearFamiliaTipografica(estructura.Tipografia.Familia),
            ["FontWeight.Heading"] = estructura.Tipografia.Familia == TypographyFamilyClass.EditorialHeavy ? FontWeight.Black : FontWeight.Bold,
            ["Text.LetterSpacingHeading"] = estructura.Tipografia.TrackingTitulo,
            ["Text.UppercaseHeading"] = estructura.Tipografia.TransformacionTitulo == HeadingTextTransform.Uppercase
        };
    }

    /// <summary>
    /// Bevel colors are always fully opaque, because FromRgb sets alpha to 255.
    /// </summary>
    private static SolidColorBrush PincelDesde(ColorRgb color)
    {
        return new SolidColorBrush(Avalonia.Media.Color.FromRgb(color.R, color.G, color.B));
    }

    private static FontFamily MapearFamiliaTipografica(TypographyFamilyClass familia)
    {
        // Two families load font files embedded in this assembly through avares URIs. Every other
        // family falls back to "Inter", the same family ConstructorRecursosGlobales uses for
        // FontFamily.Base.
        return familia switch
        {
            TypographyFamilyClass.SystemBitmapPixel =>  new FontFamily("avares://Evdero.Common.Ui/Assets/Fonts/VT323-Regular.ttf#VT323"),
            TypographyFamilyClass.CyberPopExtended => new FontFamily("avares://Evdero.Common.Ui/Assets/Fonts/Audiowide-Regular.ttf#Audiowide"),
            _ => new FontFamily("Inter")
        };
    }
}
