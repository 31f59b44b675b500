using Avalonia;
using Avalonia.Controls;
using Avalonia.Media;

namespace Evdero.Common.Ui.Recursos;

/// <summary>
/// Recursos globales que no dependen del tema activo: familia de fuente, escala tipográfica, pesos y opacidades.
/// Definir estos valores aquí da al resto de la aplicación un único vocabulario en lugar de números dispersos.
/// </summary>
public static class ConstructorRecursosGlobales
{
    /// <summary>
    /// Theme-independent values. Each call returns a new dictionary, and reassigning a key
    /// overwrites it silently.
    /// </summary>
    public static IResourceDictionary Construir()
    {
        ResourceDictionary recursos = new();

        // One key per scale value, e.g. "Spacing.8" = 8.0, stored as double rather than int.
        foreach (int valor in EscalaEspaciado.Valores)
        {
            recursos[$"Spacing.{valor}"] = (double)valor;
        }

        // Familia tipográfica base.
        recursos["FontFamily.Base"] = new FontFamily("Inter");

        // Escala tipográfica nombrada.
        recursos["FontSize.Caption"] = 11d;
        recursos["FontSize.Label"] = 12d;
        recursos["FontSize.BodySmall"] = 13d;
        recursos["FontSize.Body"] = 14d;
        recursos["FontSize.H3"] = 16d;
        recursos["FontSize.H2"] = 20d;
        recursos["FontSize.H1"] = 26d;
        recursos["FontSize.Display"] = 34d;
        // The order of these lines has no effect. Each size is read only by its key.
        recursos["FontSize.Micro"] = 10d;
        recursos["FontSize.IconoSutil"] = 15d;
        recursos["FontSize.TituloTarjeta"] = 18d;
        recursos["FontSize.TituloSeccion"] = 22d;
        recursos["FontSize.TituloVitrina"] = 24d;
        recursos["FontSize.ValorKpi"] = 30d;
        recursos["FontSize.IconoModulo"] = 36d;

        // Pesos tipográficos.
        recursos["FontWeight.Regular"] = FontWeight.Normal;
        recursos["FontWeight.Medium"] = FontWeight.Medium;
        recursos["FontWeight.Semibold"] = FontWeight.SemiBold;
        recursos["FontWeight.Bold"] = FontWeight.Bold;
        recursos["FontWeight.ExtraBold"] = FontWeight.ExtraBold;

        recursos["Opacity.Disabled"] = 0.4d;

        // The global bar height and the top margin below it are both 42 and must be changed
        // together.
        recursos["Chrome.AlturaBarraGlobal"] = 42d;
        recursos["Chrome.MargenBajoBarraGlobal"] = new Thickness(0, 42, 0, 0);

        // Duraciones de las transiciones de estado: centralizarlas evita que cada sombra, fondo u opacidad reinvente
        // su propia duración.
        recursos["Duration.Instant"] = TimeSpan.Zero;
        // Transitions pick one of these four by key instead of carrying their own timing.
        recursos["Duration.Fast"] = TimeSpan.FromMilliseconds(100d);
        recursos["Duration.Normal"] = TimeSpan.FromMilliseconds(180d);
        recursos["Duration.Slow"] = TimeSpan.FromMilliseconds(260d);

        return recursos;
    }
}
