/*
 * Builds the fixed retro-chrome palette: an id, a display name and fourteen seed colors parsed
 * from hex strings into one BloqueColoresSemilla.
 */
using Evdero.Common.Ui.Colores;
using Evdero.Common.Ui.Temas;

namespace Evdero.Common.Ui.Paletas;

public static class PaletaRetroChrome
{
    /// <summary>
    /// Lookups in CatalogoPaletas ignore case, so "Retro-Chrome" also resolves here; ids must stay
    /// distinct ignoring case, or the earlier list entry wins.
    /// </summary>
    public const string Id = "retro-chrome";
    public const string Nombre = "Retro UI - Chrome & Metálico";

    public static PaletaTema Obtener()
    {
        // Every call constructs a new PaletaTema rather than sharing one, while the catalog caches
        // the instance from its own startup.
        return new PaletaTema(
            Id,
            Nombre,
            new BloqueColoresSemilla(
                Background: ColorRgb.DesdeHex("#E8ECEF"),
                Surface: ColorRgb.DesdeHex("#F8FAFC"),
                SurfaceVariant: ColorRgb.DesdeHex("#D1D9E0"),
                Divider: ColorRgb.DesdeHex("#94A3B8"),
                TextPrimary: ColorRgb.DesdeHex("#0F172A"),
                TextSecondary: ColorRgb.DesdeHex("#334155"),
                TextTertiary: ColorRgb.DesdeHex("#64748B"),
                TextDisabled: ColorRgb.DesdeHex("#94A3B8"),
                Primary: ColorRgb.DesdeHex("#0066FF"),
                Secondary: ColorRgb.DesdeHex("#FF007F"),
                Success: ColorRgb.DesdeHex("#00C853"),
                Warning: ColorRgb.DesdeHex("#FFB300"),
                Error: ColorRgb.DesdeHex("#D50000"),
                Info: ColorRgb.DesdeHex("#00B0FF")));
    }
}
