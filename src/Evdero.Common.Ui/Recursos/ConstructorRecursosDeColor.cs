/*
 * Turns a color block into the base brush dictionary. Each palette color becomes an opaque brush.
 * Translucent variants reuse a base color with a brush-level opacity, and an overlay sits over the
 * shadow color. The top and side navigation bars get three-stop gradients: light at 0, base at 0.5
 * and dark at 1, running vertically for the top bar and horizontally for the side bar. Every entry
 * is built in a single dictionary initializer, and the private helpers only convert ColorRgb to
 * Avalonia colors and assemble gradients.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Media;
using Evdero.Common.Ui.Colores;

namespace Evdero.Common.Ui.Recursos;

/// <summary>Produce los pinceles y degradados globales de navegación a partir de un bloque de color.</summary>
public static class ConstructorRecursosDeColor
{
    /// <summary>
    /// This is brush opacity, not color alpha: at 0.12 the whole brush shows about 12% over what
    /// lies beneath. Brush.Selected and the four Subtle brushes share it.
    /// </summary>
    private const double OpacidadSeleccion = 0.12;
    /// <summary>
    /// At 0.50 the overlay lets half of the content behind it show through the Shadow color.
    /// </summary>
    private const double OpacidadOverlay = 0.50;
    /// <summary>
    /// This is slightly stronger than the selection value (0.15 against 0.12), and both are applied
    /// to Primary.
    /// </summary>
    private const double OpacidadVeloSeleccion = 0.15;

    /// <summary>Construye un ResourceDictionary con los pinceles sólidos del contrato, los derivados translúcidos, el overlay y los degradados de las superficies globales (barra superior y lateral).</summary>
    public static IResourceDictionary Construir(BloqueColores colores)
        => new ResourceDictionary
        {
            ["Brush.Background"] = Pincel(colores.Background),
            ["Brush.Surface"] = Pincel(colores.Surface),
            ["Brush.SurfaceVariant"] = Pincel(colores.SurfaceVariant),
            ["Brush.Outline"] = Pincel(colores.Outline),
            ["Brush.TextPrimary"] = Pincel(colores.TextPrimary),
            ["Brush.TextSecondary"] = Pincel(colores.TextSecondary),
            ["Brush.TextMuted"] = Pincel(colores.TextMuted),
            ["Brush.TextDisabled"] = Pincel(colores.TextDisabled),
            ["Brush.Primary"] = Pincel(colores.Primary),
            ["Brush.PrimaryHover"] = Pincel(colores.PrimaryHover),
            ["Brush.PrimaryPressed"] = Pincel(colores.PrimaryPressed),
            ["Brush.Secondary"] = Pincel(colores.Secondary),
            ["Brush.SecondaryHover"] = Pincel(colores.SecondaryHover),
            ["Brush.SecondaryPressed"] = Pincel(colores.SecondaryPressed),
            ["Brush.Success"] = Pincel(colores.Success),
            ["Brush.SuccessHover"] = Pincel(colores.SuccessHover),
            ["Brush.SuccessPressed"] = Pincel(colores.SuccessPressed),
            ["Brush.Warning"] = Pincel(colores.Warning),
            ["Brush.Error"] = Pincel(colores.Error),
            ["Brush.ErrorHover"] = Pincel(colores.ErrorHover),
            ["Brush.ErrorPressed"] = Pincel(colores.ErrorPressed),
            ["Brush.Info"] = Pincel(colores.Info),
            ["Brush.Focus"] = Pincel(colores.Focus),
            ["Brush.Destructive"] = Pincel(colores.Destructive),
            ["Brush.OnPrimary"] = Pincel(colores.OnPrimary),
            ["Brush.OnSecondary"] = Pincel(colores.OnSecondary),
            ["Brush.OnSuccess"] = Pincel(colores.OnSuccess),
            ["Brush.OnError"] = Pincel(colores.OnError),
            ["Brush.SurfaceHover"] = Pincel(colores.SurfaceHover),
            ["Brush.SurfacePressed"] = Pincel(colores.SurfacePressed),
            ["Brush.Divider"] = Pincel(colores.Divider),
            ["Brush.OutlineHover"] = Pincel(colores.OutlineHover),
            ["Brush.Shadow"] = Pincel(colores.Shadow),

            // Derivados translúcidos del color base correspondiente.
            ["Brush.Selected"] = new SolidColorBrush(AAvalonia(colores.Primary), OpacidadSeleccion),
            ["Brush.WarningSubtle"] = new SolidColorBrush(AAvalonia(colores.Warning), OpacidadSeleccion),
            ["Brush.InfoSubtle"] = new SolidColorBrush(AAvalonia(colores.Info), OpacidadSeleccion),
            ["Brush.SuccessSubtle"] = new SolidColorBrush(AAvalonia(colores.Success), OpacidadSeleccion),
            ["Brush.ErrorSubtle"] = new SolidColorBrush(AAvalonia(colores.Error), OpacidadSeleccion),
            ["Brush.VeloSeleccion"] = new SolidColorBrush(AAvalonia(colores.Primary), OpacidadVeloSeleccion),

            // Overlay translúcido sobre el color de sombra.
            ["Brush.Overlay"] = new SolidColorBrush(AAvalonia(colores.Shadow), OpacidadOverlay),

            // Degradados y colores de las dos superficies globales de navegación (barra superior y lateral).
            ["Brush.BarraGlobal"] = DegradadoVertical(colores.BarraGlobalClara, colores.BarraGlobal, colores.BarraGlobalOscura),
            ["Brush.BarraGlobalHover"] = Pincel(colores.BarraGlobalHover),
            ["Brush.OnBarraGlobal"] = Pincel(colores.OnBarraGlobal),
            ["Brush.BarraLateral"] = DegradadoHorizontal(colores.BarraLateralClara, colores.BarraLateral, colores.BarraLateralOscura),
            ["Brush.OnBarraLateral"] = Pincel(colores.OnBarraLateral)
        };

    /// <summary>
    /// Color.FromRgb fixes alpha at 255, so these brushes are opaque unless an opacity is given
    /// separately.
    /// </summary>
    private static SolidColorBrush Pincel(ColorRgb color)
        => new(Color.FromRgb(color.R, color.G, color.B));

    /// <summary>
    /// Returns the bare Color rather than a brush so callers can pair it with a brush opacity or
    /// use it as a gradient stop.
    /// </summary>
    private static Color AAvalonia(ColorRgb color)
        => Color.FromRgb(color.R, color.G, color.B);

    /// <summary>Degradado vertical de superficie de barra: clara arriba, centro a la mitad, oscura abajo.</summary>
    private static LinearGradientBrush DegradadoVertical(ColorRgb clara, ColorRgb centro, ColorRgb oscura)
        => new()
        {
            StartPoint = new RelativePoint(0, 0, RelativeUnit.Relative),
            EndPoint = new RelativePoint(0, 1, RelativeUnit.Relative),
            GradientStops =
        {
            new GradientStop(AAvalonia(clara), 0),
            new GradientStop(AAvalonia(centro), 0.5),
            new GradientStop(AAvalonia(oscura), 1)
        }
        };

    /// <summary>Degradado horizontal de superficie de barra: clara a la izquierda, centro a la mitad, oscura a la derecha.</summary>
    private static LinearGradientBrush DegradadoHorizontal(ColorRgb clara, ColorRgb centro, ColorRgb oscura)
        => new()
        {
            StartPoint = new RelativePoint(0, 0, RelativeUnit.Relative),
            EndPoint = new RelativePoint(1, 0, RelativeUnit.Relative),
            GradientStops =
        {
            new GradientStop(AAvalonia(clara), 0),
            new GradientStop(AAvalonia(centro), 0.5),
            new GradientStop(AAvalonia(oscura), 1)
        }
        };
}
