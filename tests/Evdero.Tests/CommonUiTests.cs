/*
 * Checks the theme resource pipeline. CatalogoPaletas gives a palette's seed colours,
 * BloqueColores.Derivar turns them into a full colour block, and the ConstructorRecursos builders
 * turn colours, the structural definition and the density into Avalonia resource dictionaries. The
 * Construir helper merges these the way a full theme would. Other tests check the HSL conversion,
 * the WCAG text contrast, the shadow builder and the compiled button styles. Recurso and Solido
 * look up a key, fail the test if it is missing, and check the value's type.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Media;
using Avalonia.Styling;
using CompiledAvaloniaXaml;
using Evdero.Common.Ui.Colores;
using Evdero.Common.Ui.Densidad;
using Evdero.Common.Ui.Paletas;
using Evdero.Common.Ui.Recursos;
using Evdero.Common.Ui.Temas;

namespace Evdero.Tests;

public sealed class CommonUiTests
{
    /// <summary>Las claves que consumen los estilos compilados del botón y las que cada constructor promete.</summary>
    private static readonly string[] ClavesEsperadas =
    [
        "Brush.SurfaceVariant", "Brush.Primary", "Size.AlturaBoton", "Brush.SurfaceHover", "Brush.SurfacePressed",
        "Brush.Secondary", "Brush.OnSecondary", "Brush.SecondaryHover", "Brush.SecondaryPressed",
        "Brush.Success", "Brush.OnSuccess", "Brush.SuccessHover", "Brush.SuccessPressed",
        "Brush.Destructive", "Brush.OnError", "Brush.ErrorHover", "Brush.ErrorPressed",
        "Border.BevelWidth", "Brush.BevelLuz", "Brush.BevelSombra",
        "Shadow.Definition", "Shadow.OffsetX", "Shadow.OffsetY", "Shadow.Chrome", "Duration.Fast",
        "Spacing.16", "FontSize.Body", "Brush.BarraGlobal", "Brush.OnBarraLateral", "Brush.Overlay",
        "Brush.SuccessSurface", "Brush.TextTerciario", "Brush.FondoAmbiental", "Radius.GlobalBottom",
        "Brush.SurfaceMaterial", "Brush.BordeTema", "Radius.Medium", "Spacing.PaddingBoton", "FontFamily.Heading",
    ];

    [Fact]
    public void Cada_paleta_del_catalogo_se_vuelve_un_diccionario_con_todas_las_claves_y_una_desconocida_cae_en_la_semilla()
    {
        var ids = CatalogoPaletas.ObtenerTodosLosIds();
        // The catalog has five distinct palette ids.
        Assert.Equal(5, ids.Distinct().Count());

        // "no-existe" is added so that the fallback palette goes through the same key checks.
        foreach (var id in ids.Append("no-existe"))
        {
            var paleta = CatalogoPaletas.Obtener(id);
            var recursos = Construir(paleta, DefinicionTemaEstructural.Predeterminada, NivelDensidad.Normal);

            foreach (var clave in ClavesEsperadas)
            {
                // Every expected key must resolve from the merged dictionary, for every palette.
                // The message names the palette and the missing key.
                Assert.True(recursos.TryGetResource(clave, null, out _), $"{paleta.Id}: falta {clave}");
            }
            // Brush.Primary is the seed colour itself, at full opacity. Brush.TextMuted comes from
            // the seed TextTertiary.
            Assert.Equal(AColor(paleta.Semillas.Primary), Solido(recursos, "Brush.Primary"));
            Assert.Equal(AColor(paleta.Semillas.TextTertiary), Solido(recursos, "Brush.TextMuted"));
        }

        Assert.Equal(PaletaSemilla.Id, CatalogoPaletas.Obtener("no-existe").Id);
        // The id written in capitals is expected to find PaletaRetroY2K rather than fall back to
        // the seed palette.
        Assert.Equal(PaletaRetroY2K.Id, CatalogoPaletas.Obtener("RETRO-Y2K").Id);
    }

    [Fact]
    public void Derivar_oscurece_los_estados_sin_cambiar_el_matiz_y_elige_texto_legible_sobre_cada_acento()
    {
        foreach (var id in CatalogoPaletas.ObtenerTodosLosIds())
        {
            var semillas = CatalogoPaletas.Obtener(id).Semillas;
            var colores = BloqueColores.Derivar(semillas);

            foreach (var (baseColor, hover, pressed) in new[]
            {
                (colores.Primary, colores.PrimaryHover, colores.PrimaryPressed),
                (colores.Secondary, colores.SecondaryHover, colores.SecondaryPressed),
                (colores.Error, colores.ErrorHover, colores.ErrorPressed),
            })
            {
                var (b, h, p) = (ConversionHsl.DesdeRgb(baseColor), ConversionHsl.DesdeRgb(hover), ConversionHsl.DesdeRgb(pressed));
                // Lightness must strictly decrease from base to hover to pressed. The pressed hue
                // may differ from the base hue by at most 3 degrees, measured as a plain absolute
                // difference.
                Assert.True(b.L > h.L && h.L > p.L, $"{id}: {baseColor} {hover} {pressed}");
                Assert.InRange(Math.Abs(b.H - p.H), 0, 3);
            }
            // OnPrimary is the contrasting text colour chosen for the seed primary. Destructive is
            // the seed error colour, unchanged.
            Assert.Equal(ContrasteWcag.TextoContrastante(semillas.Primary), colores.OnPrimary);
            Assert.Equal(semillas.Error, colores.Destructive);
        }
    }

    [Fact]
    public void ConversionHsl_va_y_vuelve_sin_perder_ningun_color_de_las_paletas()
    {
        // Pure red gives hue 0, saturation 1 and lightness 0.5.
        Assert.Equal(new Hsl(0, 1, 0.5), ConversionHsl.DesdeRgb(new ColorRgb(255, 0, 0)));
        var azul = ConversionHsl.DesdeRgb(ColorRgb.DesdeHex("#0066FF"));
        // For #0066FF, R=0, G=0.4 and B=1. Blue is the maximum, so the hue is 60 × (0 − 0.4) / 1 +
        // 240 = 216.
        Assert.Equal(216, azul.H, 0.01);
        // A negative hue wraps around: −120 is treated as 240, which is pure blue.
        Assert.Equal(new ColorRgb(0, 0, 255), ConversionHsl.ARgb(new Hsl(-120, 1, 0.5)));
        // With saturation 0 the hue is ignored and the colour is grey. Lightness 0.5 gives 127.5
        // per channel, which is expected to come out as 128.
        Assert.Equal(new ColorRgb(128, 128, 128), ConversionHsl.ARgb(new Hsl(200, 0, 0.5)));

        foreach (var id in CatalogoPaletas.ObtenerTodosLosIds())
        {
            var s = CatalogoPaletas.Obtener(id).Semillas;
            foreach (var color in new[] { s.Background, s.Surface, s.SurfaceVariant, s.Divider, s.TextPrimary, s.TextSecondary,
                s.TextTertiary, s.TextDisabled, s.Primary, s.Secondary, s.Success, s.Warning, s.Error, s.Info })
            {
                // Converting to HSL and back must give every seed colour of every palette exactly,
                // with no rounding drift.
                Assert.Equal(color, ConversionHsl.ARgb(ConversionHsl.DesdeRgb(color)));
            }
        }
    }

    [Fact]
    public void ContrasteWcag_pone_texto_blanco_sobre_fondos_oscuros_y_negro_sobre_claros()
    {
        var blanco = new ColorRgb(255, 255, 255);
        var negro = new ColorRgb(0, 0, 0);
        Assert.Equal(blanco, ContrasteWcag.TextoContrastante(ColorRgb.DesdeHex("#38434C")));
        Assert.Equal(blanco, ContrasteWcag.TextoContrastante(ColorRgb.DesdeHex("#A5304E")));
        Assert.Equal(negro, ContrasteWcag.TextoContrastante(ColorRgb.DesdeHex("#FFEA00")));
        // Gris medio: el negro contrasta 4.7:1 y el blanco 4.5:1.
        Assert.Equal(negro, ContrasteWcag.TextoContrastante(ColorRgb.DesdeHex("#777777")));
    }

    [Fact]
    public void CatalogoDensidades_da_las_alturas_de_cada_nivel_y_el_tema_las_publica()
    {
        // Button height and horizontal padding for each density level.
        var esperadas = new Dictionary<NivelDensidad, (double Boton, double Padding)>
        {
            [NivelDensidad.Compact] = (36, 12),
            [NivelDensidad.Normal] = (40, 16),
            [NivelDensidad.Spacious] = (48, 24),
        };
        foreach (var (nivel, (boton, padding)) in esperadas)
        {
            // These keys need only the structure and the density, so no colours are built.
            var recursos = ConstructorRecursosDeTema.Construir(DefinicionTemaEstructural.Predeterminada, CatalogoDensidades.Obtener(nivel));
            Assert.Equal(boton, Recurso<double>(recursos, "Size.AlturaBoton"));
            // The padding is horizontal only: Thickness(padding, 0).
            Assert.Equal(new Thickness(padding, 0), Recurso<Thickness>(recursos, "Spacing.PaddingBoton"));
        }
        // A density value outside the enum throws instead of falling back.
        Assert.Throws<ArgumentOutOfRangeException>(() => CatalogoDensidades.Obtener((NivelDensidad)99));
    }

    [Fact]
    public void ConstructorSombra_lee_su_texto_con_la_opacidad_en_el_alfa_y_las_sombras_opcionales_se_omiten()
    {
        // Positionally, these arguments are offset X 1.5, offset Y 4, blur 12, opacity 0.5 and,
        // last, spread 2, as the next assertions map them.
        var sombra = new DefinicionSombra(1.5, 4, 12, 0.5, ShadowRenderingMode.StandardDrop, ShadowColorSource.CustomHex, ColorRgb.DesdeHex("#112233"), 2);
        var una = ConstructorSombra.Construir(ColorRgb.DesdeHex("#112233"), sombra);
        Assert.Equal(1, una.Count);
        Assert.Equal((1.5, 4d, 12d, 2d), (una[0].OffsetX, una[0].OffsetY, una[0].Blur, una[0].Spread));
        // The opacity goes into the alpha: 0.5 × 255 = 127.5, expected as 128. The RGB comes from
        // #112233.
        Assert.Equal(Color.FromArgb(128, 0x11, 0x22, 0x33), una[0].Color);
        // The double-layer builder returns one shadow per layer.
        Assert.Equal(2, ConstructorSombra.ConstruirDobleCapa(new ColorRgb(0, 0, 0), sombra, sombra with { Blur = 2 }).Count);

        var colores = BloqueColores.Derivar(PaletaRetroY2K.Obtener().Semillas);
        var predeterminada = DefinicionTemaEstructural.Predeterminada;
        var sinGrupos = ConstructorRecursosDeSombra.Construir(colores, predeterminada);
        // The default structure defines no elevated group, so that key is left out rather than
        // filled with a default.
        Assert.False(sinGrupos.ContainsKey("Shadow.Elevado"));
        // La cromada: opacidad 0.12 x 2.2 sobre negro, blur y offset vertical dobles.
        var cromada = Recurso<BoxShadows>(sinGrupos, "Shadow.Chrome")[0];
        // The alpha comes from 0.12 × 2.2 = 0.264, and 0.264 × 255 ≈ 67.3, which is expected as
        // 67.
        Assert.Equal((16d, 4d, Color.FromArgb(67, 0, 0, 0)), (cromada.Blur, cromada.OffsetY, cromada.Color));

        // With PrimaryAccent as the source, the shadow takes its RGB from the derived primary,
        // while the alpha still follows the opacity. This is why the check below compares only R,
        // G and B.
        var deAcento = predeterminada.Sombra with { FuenteColor = ShadowColorSource.PrimaryAccent };
        var conGrupos = ConstructorRecursosDeSombra.Construir(colores, predeterminada with
        {
            Sombra = deAcento,
            SombraElevada = new DefinicionSombraDobleCapa(deAcento, deAcento with { Blur = 2 }),
        });
        // Once SombraElevada is defined, Shadow.Elevado appears with both layers.
        Assert.Equal(2, Recurso<BoxShadows>(conGrupos, "Shadow.Elevado").Count);
        var principal = Recurso<BoxShadows>(conGrupos, "Shadow.Definition")[0].Color;
        Assert.Equal((colores.Primary.R, colores.Primary.G, colores.Primary.B), (principal.R, principal.G, principal.B));
    }

    [Fact]
    public void La_estructura_elige_material_borde_decoracion_y_tipografia()
    {
        var colores = BloqueColores.Derivar(PaletaRetroChrome.Obtener().Semillas);
        var estructura = DefinicionTemaEstructural.Predeterminada;

        var gel = ConstructorRecursosDeSuperficie.Construir(colores, new DefinicionSuperficie(SurfaceMaterialType.GelGlossy, 1),
            new DefinicionBorde(BorderRenderingStyle.NeonGlowStroke, 0, default, default));
        // A glossy gel material becomes a radial gradient, and a neon stroke border takes the
        // primary colour.
        Assert.IsType<RadialGradientBrush>(gel["Brush.SurfaceMaterial"]);
        Assert.Equal(AColor(colores.Primary), ((ISolidColorBrush)gel["Brush.BordeTema"]!).Color);
        var liso = ConstructorRecursosDeSuperficie.Construir(colores, estructura.Superficie, estructura.Borde);
        // The default structure gives a solid surface brush and a border in the divider colour.
        Assert.Equal(AColor(colores.Surface), Solido(liso, "Brush.SurfaceMaterial"));
        Assert.Equal(AColor(colores.Divider), Solido(liso, "Brush.BordeTema"));

        // The chrome decoration gives a linear-gradient ambient background. Without decoration,
        // the background is the solid background colour.
        Assert.IsType<LinearGradientBrush>(ConstructorRecursosDeAcento.Construir(colores, estructura with { Decoracion = DecoracionEstructural.CromoMetalico })["Brush.FondoAmbiental"]);
        Assert.Equal(AColor(colores.Background), Solido(ConstructorRecursosDeAcento.Construir(colores, estructura with { Decoracion = DecoracionEstructural.Ninguna }), "Brush.FondoAmbiental"));

        var retro = ConstructorRecursosDeTema.Construir(estructura with
        {
            Tipografia = new DefinicionTipografia(TypographyFamilyClass.SystemBitmapPixel, 1, HeadingTextTransform.Uppercase),
        }, CatalogoDensidades.Obtener(NivelDensidad.Normal));
        // The pixel typography class maps to VT323, and HeadingTextTransform.Uppercase sets
        // Text.UppercaseHeading.
        Assert.Equal("VT323", Recurso<FontFamily>(retro, "FontFamily.Heading").Name);
        Assert.True(Recurso<bool>(retro, "Text.UppercaseHeading"));
        var editorial = ConstructorRecursosDeTema.Construir(estructura with
        {
            Tipografia = new DefinicionTipografia(TypographyFamilyClass.EditorialHeavy, 0, HeadingTextTransform.None),
        }, CatalogoDensidades.Obtener(NivelDensidad.Normal));
        // The heavy editorial class maps to the Inter family with Black weight for headings.
        Assert.Equal(FontWeight.Black, Recurso<FontWeight>(editorial, "FontWeight.Heading"));
        Assert.Equal("Inter", Recurso<FontFamily>(editorial, "FontFamily.Heading").Name);
    }

    [Fact]
    public void PopulateButton_registra_el_tema_del_boton_con_su_fondo_PART_Fondo_y_los_estilos_de_las_variantes()
    {
        var estilos = new Styles();
        // Fills the empty Styles with the button styles. The first argument is passed as null.
        CompiledStyles.PopulateButton(null!, estilos);

        // The button styles make up 21 entries in total.
        Assert.Equal(21, estilos.Count);
        // The button's control theme is stored as a resource keyed by typeof(Button).
        Assert.True(estilos.TryGetResource(typeof(Button), null, out var valor));
        var tema = Assert.IsType<ControlTheme>(valor);
        Assert.Equal(typeof(Button), tema.TargetType);
        var plantilla = tema.Setters.OfType<Setter>().Single(s => s.Property == TemplatedControl.TemplateProperty);
        // Building the template on a new Button must give a Border named PART_Fondo as the root,
        // with a ContentPresenter as its child.
        var fondo = Assert.IsType<Border>(((IControlTemplate)plantilla.Value!).Build(new Button())!.Result);
        Assert.Equal("PART_Fondo", fondo.Name);
        Assert.IsType<ContentPresenter>(fondo.Child);
    }

    /// <summary>
    /// Merges all six builders into one dictionary, so a lookup for any key sees the full theme, as
    /// it would in the application.
    /// </summary>
    private static ResourceDictionary Construir(PaletaTema paleta, DefinicionTemaEstructural estructura, NivelDensidad nivel)
    {
        var colores = BloqueColores.Derivar(paleta.Semillas);
        return new ResourceDictionary
        {
            MergedDictionaries =
            {
                ConstructorRecursosGlobales.Construir(),
                ConstructorRecursosDeColor.Construir(colores),
                ConstructorRecursosDeAcento.Construir(colores, estructura),
                ConstructorRecursosDeSombra.Construir(colores, estructura),
                ConstructorRecursosDeSuperficie.Construir(colores, estructura.Superficie, estructura.Borde),
                ConstructorRecursosDeTema.Construir(estructura, CatalogoDensidades.Obtener(nivel)),
            },
        };
    }

    private static T Recurso<T>(IResourceDictionary recursos, string clave)
    {
        Assert.True(recursos.TryGetResource(clave, null, out var valor), clave);
        // IsType requires the exact type T, not a derived one.
        return Assert.IsType<T>(valor);
    }

    private static Color Solido(IResourceDictionary recursos, string clave)
    {
        Assert.True(recursos.TryGetResource(clave, null, out var valor), clave);
        // Accepts any ISolidColorBrush implementation and returns only its colour, so gradients
        // fail here.
        return Assert.IsAssignableFrom<ISolidColorBrush>(valor).Color;
    }

    /// <summary>
    /// Color.FromRgb sets alpha to 255, so the comparisons expect fully opaque brushes.
    /// </summary>
    private static Color AColor(ColorRgb color) => Color.FromRgb(color.R, color.G, color.B);
}
