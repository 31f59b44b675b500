namespace Evdero.Common.Ui.Colores;

/// <summary>Las catorce semillas que declara una paleta; el resto del bloque se deriva de ellas (<see cref="BloqueColores.Derivar"/>).</summary>
public sealed record BloqueColoresSemilla(
    ColorRgb Background,
    ColorRgb Surface,
    ColorRgb SurfaceVariant,
    ColorRgb Divider,
    ColorRgb TextPrimary,
    ColorRgb TextSecondary,
    ColorRgb TextTertiary,
    ColorRgb TextDisabled,
    ColorRgb Primary,
    ColorRgb Secondary,
    ColorRgb Success,
    ColorRgb Warning,
    ColorRgb Error,
    ColorRgb Info);
