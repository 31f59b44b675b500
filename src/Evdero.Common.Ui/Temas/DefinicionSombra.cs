using Evdero.Common.Ui.Colores;

namespace Evdero.Common.Ui.Temas;

/// <summary>Sombra abstracta del tema: desplazamiento, desenfoque, opacidad, origen del color y expansión.</summary>
public sealed record DefinicionSombra(
    double OffsetX,
    double OffsetY,
    double Blur,
    double Opacidad,
    ShadowRenderingMode Modo,
    ShadowColorSource FuenteColor,
    ColorRgb ColorPersonalizado,
    double Spread);
