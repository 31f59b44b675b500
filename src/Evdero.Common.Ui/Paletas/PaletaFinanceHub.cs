/*
 * Builds the fixed finance-hub palette: an id, a display name and fourteen seed colors parsed from
 * hex strings into one BloqueColoresSemilla.
 */
using Evdero.Common.Ui.Colores;
using Evdero.Common.Ui.Temas;

namespace Evdero.Common.Ui.Paletas;

public static class PaletaFinanceHub
{
    /// <summary>
    /// This palette is listed last in CatalogoPaletas, so if another id matched this one ignoring
    /// case, lookups would never reach it.
    /// </summary>
    public const string Id = "finance-hub";
    public const string Nombre = "Finance Hub - Enterprise Claro";

    public static PaletaTema Obtener()
    {
        // Each call returns a fresh PaletaTema; the catalog holds its own copy built once at its
        // initialization.
        return new PaletaTema(
            Id,
            Nombre,
            new BloqueColoresSemilla(
                Background: ColorRgb.DesdeHex("#F9FAFB"),
                Surface: ColorRgb.DesdeHex("#FFFFFF"),
                SurfaceVariant: ColorRgb.DesdeHex("#F3F4F6"),
                Divider: ColorRgb.DesdeHex("#E5E7EB"),
                TextPrimary: ColorRgb.DesdeHex("#111827"),
                TextSecondary: ColorRgb.DesdeHex("#374151"),
                TextTertiary: ColorRgb.DesdeHex("#6B7280"),
                TextDisabled: ColorRgb.DesdeHex("#9CA3AF"),
                Primary: ColorRgb.DesdeHex("#3B82F6"),
                Secondary: ColorRgb.DesdeHex("#2563EB"),
                Success: ColorRgb.DesdeHex("#16A34A"),
                Warning: ColorRgb.DesdeHex("#D97706"),
                Error: ColorRgb.DesdeHex("#EF4444"),
                Info: ColorRgb.DesdeHex("#0284C7")));
    }
}
