namespace Evdero.Common.Ui.Colores;

/// <summary>
/// Paleta operativa completa que consumen los constructores de recursos: las semillas más los estados (Hover,
/// Pressed), los colores de texto sobre acento (On*), la sombra y las superficies de las barras de navegación.
/// </summary>
public sealed record BloqueColores(
    ColorRgb Background,
    ColorRgb Surface,
    ColorRgb SurfaceVariant,
    ColorRgb Outline,
    ColorRgb TextPrimary,
    ColorRgb TextSecondary,
    ColorRgb TextMuted,
    ColorRgb TextDisabled,
    ColorRgb Primary,
    ColorRgb PrimaryHover,
    ColorRgb PrimaryPressed,
    ColorRgb Secondary,
    ColorRgb SecondaryHover,
    ColorRgb SecondaryPressed,
    ColorRgb Success,
    ColorRgb SuccessHover,
    ColorRgb SuccessPressed,
    ColorRgb Warning,
    ColorRgb Error,
    ColorRgb ErrorHover,
    ColorRgb ErrorPressed,
    ColorRgb Info,
    ColorRgb Focus,
    ColorRgb Destructive,
    ColorRgb OnPrimary,
    ColorRgb OnSecondary,
    ColorRgb OnSuccess,
    ColorRgb OnError,
    ColorRgb SurfaceHover,
    ColorRgb SurfacePressed,
    ColorRgb Divider,
    ColorRgb OutlineHover,
    ColorRgb Shadow,
    ColorRgb BarraGlobalClara,
    ColorRgb BarraGlobal,
    ColorRgb BarraGlobalOscura,
    ColorRgb BarraGlobalHover,
    ColorRgb OnBarraGlobal,
    ColorRgb BarraLateralClara,
    ColorRgb BarraLateral,
    ColorRgb BarraLateralOscura,
    ColorRgb OnBarraLateral)
{
    /// <summary>
    /// Every factor multiplies the HSL lightness. With L 0.50, hover gives 0.45 and pressed gives
    /// 0.40. The surface factors step more gently (0.96, 0.92). FactorClaro turns L 0.80 into 0.92,
    /// and 0.90 into 1.035, which is then clamped to 1.
    /// </summary>
    private const double FactorHover = 0.90;
    private const double FactorPressed = 0.80;
    private const double FactorSuperficieHover = 0.96;
    private const double FactorSuperficiePressed = 0.92;
    private const double FactorClaro = 1.15;
    private const double FactorOscuro = 0.85;

    /// <summary>
    /// Motor de paleta: copia las semillas, toma <c>TextTertiary</c> como <c>TextMuted</c> y <c>Divider</c> como
    /// <c>Outline</c>, oscurece los acentos para Hover y Pressed (mismo matiz), elige el texto On* por contraste WCAG
    /// y arma las barras: la global sobre <c>Primary</c> y la lateral sobre <c>TextPrimary</c>.
    /// </summary>
    public static BloqueColores Derivar(BloqueColoresSemilla semilla)
    {
        // Several outputs reuse one seed. Focus and the global bar come from Primary, Destructive
        // from Error, and Outline and OutlineHover from Divider. Changing a seed moves all of
        // them. OnBarraGlobal always equals OnPrimary. Shadow is always black whatever the seeds
        // are. SurfaceHover and SurfacePressed are derived from SurfaceVariant, not Surface.
        var s = semilla;
        return new BloqueColores(
            Background: s.Background,
            Surface: s.Surface,
            SurfaceVariant: s.SurfaceVariant,
            Outline: s.Divider,
            TextPrimary: s.TextPrimary,
            TextSecondary: s.TextSecondary,
            TextMuted: s.TextTertiary,
            TextDisabled: s.TextDisabled,
            Primary: s.Primary,
            PrimaryHover: Luminosidad(s.Primary, FactorHover),
            PrimaryPressed: Luminosidad(s.Primary, FactorPressed),
            Secondary: s.Secondary,
            SecondaryHover: Luminosidad(s.Secondary, FactorHover),
            SecondaryPressed: Luminosidad(s.Secondary, FactorPressed),
            Success: s.Success,
            SuccessHover: Luminosidad(s.Success, FactorHover),
            SuccessPressed: Luminosidad(s.Success, FactorPressed),
            Warning: s.Warning,
            Error: s.Error,
            ErrorHover: Luminosidad(s.Error, FactorHover),
            ErrorPressed: Luminosidad(s.Error, FactorPressed),
            Info: s.Info,
            Focus: s.Primary,
            Destructive: s.Error,
            OnPrimary: ContrasteWcag.TextoContrastante(s.Primary),
            OnSecondary: ContrasteWcag.TextoContrastante(s.Secondary),
            OnSuccess: ContrasteWcag.TextoContrastante(s.Success),
            OnError: ContrasteWcag.TextoContrastante(s.Error),
            SurfaceHover: Luminosidad(s.SurfaceVariant, FactorSuperficieHover),
            SurfacePressed: Luminosidad(s.SurfaceVariant, FactorSuperficiePressed),
            Divider: s.Divider,
            OutlineHover: Luminosidad(s.Divider, FactorOscuro),
            Shadow: new ColorRgb(0, 0, 0),
            BarraGlobalClara: Luminosidad(s.Primary, FactorClaro),
            BarraGlobal: s.Primary,
            BarraGlobalOscura: Luminosidad(s.Primary, FactorOscuro),
            BarraGlobalHover: Luminosidad(s.Primary, FactorHover),
            OnBarraGlobal: ContrasteWcag.TextoContrastante(s.Primary),
            BarraLateralClara: Luminosidad(s.TextPrimary, FactorClaro),
            BarraLateral: s.TextPrimary,
            BarraLateralOscura: Luminosidad(s.TextPrimary, FactorOscuro),
            OnBarraLateral: ContrasteWcag.TextoContrastante(s.TextPrimary));
    }

    /// <summary>Multiplica la luminosidad por un factor (acotada a [0, 1]) sin cambiar matiz ni saturación.</summary>
    private static ColorRgb Luminosidad(ColorRgb color, double factor)
    {
        // The clamp is needed because FactorClaro can push L above 1. Working in HSL changes only
        // lightness and keeps hue and saturation from the conversion.
        var hsl = ConversionHsl.DesdeRgb(color);
        return ConversionHsl.ARgb(hsl with { L = Math.Clamp(hsl.L * factor, 0, 1) });
    }
}
