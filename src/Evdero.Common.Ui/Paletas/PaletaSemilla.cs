/*
 * Builds the brand palette that CatalogoPaletas lists first and hands back whenever an id lookup
 * fails, with fourteen seed colors parsed from hex strings.
 */
using Evdero.Common.Ui.Colores;
using Evdero.Common.Ui.Temas;

namespace Evdero.Common.Ui.Paletas;

/// <summary>
/// Paleta de marca: fuente de verdad de las semillas de la paleta operativa y paleta por defecto del catálogo.
/// </summary>
public static class PaletaSemilla
{
    /// <summary>
    /// Because this palette heads the catalog list, ObtenerTodosLosIds returns this id first.
    /// </summary>
    public const string Id = "evdero-default";
    public const string Nombre = "EVDERO - Paleta de marca";

    public static PaletaTema Obtener()
    {
        // The catalog calls this once for its cached list and again on every failed lookup; each
        // call builds a new instance, so a fallback result is never the same object as the listed
        // one.
        return new PaletaTema(
            Id,
            Nombre,
            new BloqueColoresSemilla(
                Background: ColorRgb.DesdeHex("#F3EFE7"),
                Surface: ColorRgb.DesdeHex("#FDFBF7"),
                SurfaceVariant: ColorRgb.DesdeHex("#EEE2CA"),
                Divider: ColorRgb.DesdeHex("#C7B692"),
                TextPrimary: ColorRgb.DesdeHex("#38434C"),
                TextSecondary: ColorRgb.DesdeHex("#58636D"),
                TextTertiary: ColorRgb.DesdeHex("#8795A1"),
                TextDisabled: ColorRgb.DesdeHex("#ABB1BA"),
                Primary: ColorRgb.DesdeHex("#E57E35"),
                Secondary: ColorRgb.DesdeHex("#AA4790"),
                Success: ColorRgb.DesdeHex("#3C864B"),
                Warning: ColorRgb.DesdeHex("#EDAF34"),
                Error: ColorRgb.DesdeHex("#A5304E"),
                Info: ColorRgb.DesdeHex("#347BB2")));
    }
}
