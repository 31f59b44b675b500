namespace Evdero.Common.Ui.Temas;

/// <summary>Decoración de fondo que aporta la estructura del tema.</summary>
public enum DecoracionEstructural
{
    /// <summary>
    /// Ninguna is value 0, so it is the default of an uninitialized field.
    /// </summary>
    Ninguna,
    LavadoSuave,
    VidrioAcento,
    CromoMetalico,
    NeonVibrante
}

/// <summary>Forma de dibujar una sombra.</summary>
public enum ShadowRenderingMode
{
    /// <summary>
    /// It is the only member, so it is also the default.
    /// </summary>
    StandardDrop
}

/// <summary>De dónde toma la sombra su color.</summary>
public enum ShadowColorSource
{
    /// <summary>
    /// Value 0, so default(ShadowColorSource) resolves to black.
    /// </summary>
    NeutralBlack,
    PrimaryAccent,
    CustomHex
}

/// <summary>Material de las superficies.</summary>
public enum SurfaceMaterialType
{
    Solid,
    MetallicChrome,
    GlassBackdrop,
    GelGlossy
}

/// <summary>Estilo del trazo de los bordes.</summary>
public enum BorderRenderingStyle
{
    Divider,
    NeonGlowStroke,
    GlassGradientStroke
}

/// <summary>Familia tipográfica de los títulos.</summary>
public enum TypographyFamilyClass
{
    Standard,
    SystemBitmapPixel,
    CyberPopExtended,
    EditorialHeavy
}

/// <summary>Transformación del texto de los títulos.</summary>
public enum HeadingTextTransform
{
    None,
    Uppercase
}
