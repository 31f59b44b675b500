using System;
using Avalonia.Controls;
using Evdero.Common.Ui.Colores;
using Evdero.Common.Ui.Temas;

namespace Evdero.Common.Ui.Recursos;

/// <summary>Produce los recursos de sombra: la sombra principal declarada en la estructura, una sombra cromada con blur, offset y opacidad incrementados y los grupos opcionales de doble capa.</summary>
public static class ConstructorRecursosDeSombra
{
    /// <summary>Multiplicador del blur base para la sombra cromada.</summary>
    private const double MultiplicadorBlurChrome = 2.0;

    /// <summary>Multiplicador del offset vertical base, empuja la sombra cromada hacia abajo.</summary>
    private const double MultiplicadorOffsetChrome = 2.0;

    /// <summary>Multiplicador de la opacidad base cuando el blur/offset crecen, compensa la dilución y mantiene la sombra cromada perceptible.</summary>
    private const double MultiplicadorOpacidadChrome = 2.2;

    /// <summary>Tope de opacidad de la sombra cromada.</summary>
    private const double OpacidadMaximaChrome = 0.45;

    /// <summary>Construye el recurso principal <c>Shadow.Definition</c>, la sombra cromada <c>Shadow.Chrome</c> y los grupos opcionales de doble sombra declarados en la estructura.</summary>
    public static IResourceDictionary Construir(BloqueColores colores, DefinicionTemaEstructural estructura)
    {
        var definicionSombra = estructura.Sombra;
        // The color is resolved once from the main definition and reused for Shadow.Chrome below.
        var colorBase = ResolverColorBase(colores, definicionSombra);

        var recursos = new ResourceDictionary
        {
            ["Shadow.Definition"] = ConstructorSombra.Construir(colorBase, definicionSombra)
        };

        // OffsetX is kept, while OffsetY and Blur are doubled (4 and 12 become 8 and 24). Opacity
        // 0.15 becomes 0.33, and 0.25 would give 0.55, which is capped at 0.45.
        recursos["Shadow.Chrome"] = ConstructorSombra.Construir(colorBase, new DefinicionSombra(
            definicionSombra.OffsetX,
            definicionSombra.OffsetY * MultiplicadorOffsetChrome,
            definicionSombra.Blur * MultiplicadorBlurChrome,
            Math.Min(definicionSombra.Opacidad * MultiplicadorOpacidadChrome, OpacidadMaximaChrome),
            ShadowRenderingMode.StandardDrop,
            ShadowColorSource.NeutralBlack,
            default(ColorRgb),
            0));

        // Each group appears only when the structure declares it; otherwise its key is left out of
        // the dictionary.
        AgregarSiExiste(recursos, colores, "Shadow.Global", estructura.SombraGlobal);
        AgregarSiExiste(recursos, colores, "Shadow.Elevado", estructura.SombraElevada);
        AgregarSiExiste(recursos, colores, "Shadow.Flotante", estructura.SombraFlotante);
        AgregarSiExiste(recursos, colores, "Shadow.Interactivo", estructura.SombraInteractiva);

        return recursos;
    }

    /// <summary>Materializa un grupo opcional de doble sombra, omitido cuando la estructura activa no declara ese grupo.</summary>
    private static void AgregarSiExiste(ResourceDictionary recursos, BloqueColores colores, string clave, DefinicionSombraDobleCapa? capas)
    {
        if (capas is null)
        {
            return;
        }

        // The color comes from the ambient layer's source. The contact layer is built with that
        // same color.
        var colorBase = ResolverColorBase(colores, capas.Ambiental);
        recursos[clave] = ConstructorSombra.ConstruirDobleCapa(colorBase, capas.Ambiental, capas.Contacto);
    }

    /// <summary>
    /// Any other source, including NeutralBlack, falls back to the palette's Shadow color.
    /// </summary>
    private static ColorRgb ResolverColorBase(BloqueColores colores, DefinicionSombra sombra)
        => sombra.FuenteColor switch
        {
            ShadowColorSource.PrimaryAccent => colores.Primary,
            ShadowColorSource.CustomHex => sombra.ColorPersonalizado,
            _ => colores.Shadow
        };
}
