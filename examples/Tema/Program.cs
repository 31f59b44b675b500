// Ejemplo de Evdero.Common.Ui: una ventana con la paleta y la densidad dadas (por defecto evdero-default y Normal).
//   dotnet run --project examples/Tema -- retro-y2k Spacious
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Styling;
using Avalonia.Themes.Simple;
using CompiledAvaloniaXaml;
using Evdero.Common.Ui.Colores;
using Evdero.Common.Ui.Densidad;
using Evdero.Common.Ui.Paletas;
using Evdero.Common.Ui.Recursos;
using Evdero.Common.Ui.Temas;

// Starts the Avalonia desktop app with Ejemplo as the Application. The command-line args become
// escritorio.Args, which are read during framework initialization.
AppBuilder.Configure<Ejemplo>().UsePlatformDetect().WithInterFont().StartWithClassicDesktopLifetime(args);

sealed class Ejemplo : Application
{
    public override void OnFrameworkInitializationCompleted()
    {
        // The cast holds because StartWithClassicDesktopLifetime creates a classic desktop
        // lifetime.
        var escritorio = (IClassicDesktopStyleApplicationLifetime)ApplicationLifetime!;
        // Null args become an empty array, so ElementAtOrDefault yields null and the defaults
        // below apply.
        var argumentos = escritorio.Args ?? [];
        // The first argument selects the palette, for example "retro-y2k". Without it,
        // PaletaSemilla.Id is used.
        var paleta = CatalogoPaletas.Obtener(argumentos.ElementAtOrDefault(0) ?? PaletaSemilla.Id);
        // Enum.Parse matches case-sensitively and throws ArgumentException for an unknown name,
        // such as "spacious".
        var densidad = CatalogoDensidades.Obtener(Enum.Parse<NivelDensidad>(argumentos.ElementAtOrDefault(1) ?? "Normal"));
        // The derived colors feed the color, accent, shadow and surface dictionaries below.
        var colores = BloqueColores.Derivar(paleta.Semillas);
        var estructura = DefinicionTemaEstructural.Predeterminada;

        // The dictionaries are added before the window exists, so its DynamicResource lookups such
        // as Brush.FondoAmbiental resolve.
        Resources.MergedDictionaries.Add(ConstructorRecursosGlobales.Construir());
        Resources.MergedDictionaries.Add(ConstructorRecursosDeColor.Construir(colores));
        Resources.MergedDictionaries.Add(ConstructorRecursosDeAcento.Construir(colores, estructura));
        Resources.MergedDictionaries.Add(ConstructorRecursosDeSombra.Construir(colores, estructura));
        Resources.MergedDictionaries.Add(ConstructorRecursosDeSuperficie.Construir(colores, estructura.Superficie, estructura.Borde));
        Resources.MergedDictionaries.Add(ConstructorRecursosDeTema.Construir(estructura, densidad));
        var botones = new Styles();
        // The button styles are added after SimpleTheme, so they take precedence over the theme's
        // styles of equal specificity.
        CompiledStyles.PopulateButton(null!, botones);
        Styles.Add(new SimpleTheme());
        Styles.Add(botones);

        var fila = new StackPanel { Orientation = Avalonia.Layout.Orientation.Horizontal, Spacing = 12 };
        fila.Children.Add(new Button { Content = "primary" });
        // Each button takes its text as its style class. The "primary" button has no class and
        // shows the default button style.
        foreach (var clase in new[] { "secondary", "success", "destructive", "ghost" })
        {
            fila.Children.Add(new Button { Content = clase, Classes = { clase } });
        }
        // The background and the title text use dynamic resources, so they follow the merged theme
        // dictionaries.
        escritorio.MainWindow = new Window
        {
            Title = paleta.Nombre,
            Width = 720,
            Height = 200,
            [!Window.BackgroundProperty] = new DynamicResourceExtension("Brush.FondoAmbiental"),
            Content = new StackPanel
            {
                Margin = new Thickness(24),
                Spacing = 16,
                Children =
                {
                    new TextBlock { Text = paleta.Nombre, FontSize = 20, [!TextBlock.ForegroundProperty] = new DynamicResourceExtension("Brush.TextPrimary") },
                    fila,
                },
            },
        };
        base.OnFrameworkInitializationCompleted();
    }
}
