/*
 * Builds the five palettes once, when the type initializes, and serves them by id with a
 * case-insensitive match; an id that matches nothing, null included, falls back to the seed
 * palette.
 */
using System.Linq;
using Evdero.Common.Ui.Colores;

namespace Evdero.Common.Ui.Paletas;

public static class CatalogoPaletas
{
    private static readonly IReadOnlyList<PaletaTema> Todas = [PaletaSemilla.Obtener(), PaletaRetroChrome.Obtener(), PaletaBentoModern.Obtener(), PaletaRetroY2K.Obtener(), PaletaFinanceHub.Obtener()];

    public static IReadOnlyList<string> ObtenerTodosLosIds() => Todas.Select(p => p.Id).ToList();

    public static PaletaTema Obtener(string id)
    {
        return Todas.FirstOrDefault(p => string.Equals(p.Id, id, StringComparison.OrdinalIgnoreCase)) ?? PaletaSemilla.Obtener();
    }
}
