using Evdero.Common.Ui.Colores;

namespace Evdero.Common.Ui.Temas;

/// <summary>
/// Estructura de un tema, independiente de la paleta: radios, grosor de borde, sombras, bisel, tipografía de
/// títulos, decoración de fondo y material de superficie. Las sombras de doble capa son opcionales (null: el
/// recurso se omite).
/// </summary>
public sealed record DefinicionTemaEstructural(
    double RadioPequeno,
    double RadioMedio,
    double RadioGrande,
    double RadioTarjeta,
    double RadioContenedor,
    double RadioPill,
    double GrosorBorde,
    DefinicionSombra Sombra,
    DefinicionBorde Borde,
    DefinicionSuperficie Superficie,
    DefinicionTipografia Tipografia,
    DecoracionEstructural Decoracion,
    DefinicionSombraDobleCapa? SombraGlobal = null,
    DefinicionSombraDobleCapa? SombraElevada = null,
    DefinicionSombraDobleCapa? SombraFlotante = null,
    DefinicionSombraDobleCapa? SombraInteractiva = null)
{
    /// <summary>Estructura por defecto: radios suaves, borde liso de 1 px, sombra neutra corta y lavado suave de fondo.</summary>
    public static DefinicionTemaEstructural Predeterminada { get; } = new(
        RadioPequeno: 4,
        RadioMedio: 8,
        RadioGrande: 12,
        RadioTarjeta: 12,
        RadioContenedor: 16,
        RadioPill: 999,
        GrosorBorde: 1,
        Sombra: new DefinicionSombra(0, 2, 8, 0.12, ShadowRenderingMode.StandardDrop, ShadowColorSource.NeutralBlack, default, 0),
        Borde: new DefinicionBorde(BorderRenderingStyle.Divider, 0, default, default),
        Superficie: new DefinicionSuperficie(SurfaceMaterialType.Solid, 1),
        Tipografia: new DefinicionTipografia(TypographyFamilyClass.Standard, 0, HeadingTextTransform.None),
        Decoracion: DecoracionEstructural.LavadoSuave);
}
