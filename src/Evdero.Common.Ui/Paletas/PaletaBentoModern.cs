/*
 * Builds the fixed bento-modern palette: an id, a display name and fourteen seed colors parsed
 * from hex strings into one BloqueColoresSemilla.
 */
using Evdero.Common.Ui.Colores;
using Evdero.Common.Ui.Temas;

namespace Evdero.Common.Ui.Paletas;

public static class PaletaBentoModern
{
    /// <summary>
    /// CatalogoPaletas compares ids ignoring case, so this id must differ from every other palette
    /// id in more than letter case, or the palette listed first wins.
    /// </summary>
    public const string Id = "bento-modern";
    public const string Nombre = "Bento Grid - Jerarquía Limpia";

    public static PaletaTema Obtener()
    {
        // A new PaletaTema is built on every call; the catalog keeps only the instance it built
        // when it initialized.
        return new PaletaTema(
            Id,
            Nombre,
            new BloqueColoresSemilla(
                Background: ColorRgb.DesdeHex("#F1F5F9"),
                Surface: ColorRgb.DesdeHex("#FFFFFF"),
                SurfaceVariant: ColorRgb.DesdeHex("#E2E8F0"),
                Divider: ColorRgb.DesdeHex("#CBD5E1"),
                TextPrimary: ColorRgb.DesdeHex("#1E293B"),
                TextSecondary: ColorRgb.DesdeHex("#475569"),
                TextTertiary: ColorRgb.DesdeHex("#64748B"),
                TextDisabled: ColorRgb.DesdeHex("#94A3B8"),
                Primary: ColorRgb.DesdeHex("#6366F1"),
                Secondary: ColorRgb.DesdeHex("#10B981"),
                Success: ColorRgb.DesdeHex("#059669"),
                Warning: ColorRgb.DesdeHex("#D97706"),
                Error: ColorRgb.DesdeHex("#E11D48"),
                Info: ColorRgb.DesdeHex("#0284C7")));
    }
}
