/*
 * Builds the fixed retro-y2k palette: an id, a display name and fourteen seed colors parsed from
 * hex strings into one BloqueColoresSemilla.
 */
using Evdero.Common.Ui.Colores;
using Evdero.Common.Ui.Temas;

namespace Evdero.Common.Ui.Paletas;

public static class PaletaRetroY2K
{
    /// <summary>
    /// Matched by CatalogoPaletas without regard to case, so this id must not collide with another
    /// palette's id in any casing, or the earlier entry wins.
    /// </summary>
    public const string Id = "retro-y2k";
    public const string Nombre = "Retro Y2K - Saturado 2000's";

    public static PaletaTema Obtener()
    {
        // A fresh PaletaTema comes back on each call; the catalog stores the one created at its
        // initialization.
        return new PaletaTema(
            Id,
            Nombre,
            new BloqueColoresSemilla(
                Background: ColorRgb.DesdeHex("#FFF0F5"),
                Surface: ColorRgb.DesdeHex("#FFFFFF"),
                SurfaceVariant: ColorRgb.DesdeHex("#FFE4E1"),
                Divider: ColorRgb.DesdeHex("#FF69B4"),
                TextPrimary: ColorRgb.DesdeHex("#2A0033"),
                TextSecondary: ColorRgb.DesdeHex("#660066"),
                TextTertiary: ColorRgb.DesdeHex("#993399"),
                TextDisabled: ColorRgb.DesdeHex("#CC99CC"),
                Primary: ColorRgb.DesdeHex("#FF007F"),
                Secondary: ColorRgb.DesdeHex("#00F0FF"),
                Success: ColorRgb.DesdeHex("#00E676"),
                Warning: ColorRgb.DesdeHex("#FFEA00"),
                Error: ColorRgb.DesdeHex("#FF1744"),
                Info: ColorRgb.DesdeHex("#7C4DFF")));
    }
}
