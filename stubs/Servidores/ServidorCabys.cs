// Sustituto de la consulta CABYS de Hacienda (GET /fe/cabys?q=...): busca el termino en la muestra del catalogo
// de Datos/cabys.tsv (cada palabra en la descripcion, sin importar mayusculas ni tildes, o el codigo que empieza con
// el termino) y responde como la API: {"total":N,"cabys":[{"codigo","descripcion","impuesto"}]}.
using System.Globalization;
using System.Text;

namespace Evdero.Stubs.Servidores;

public static class ServidorCabys
{
    public static void Mapear(WebApplication app, string carpeta)
    {
        var catalogo = File.ReadLines(Path.Combine(AppContext.BaseDirectory, "Datos", "cabys.tsv"))
            .Where(l => l.Length > 0 && !l.StartsWith('#'))
            .Select(l => l.Split('\t'))
            .Select(c => new { codigo = c[0], descripcion = c[2], impuesto = decimal.Parse(c[1], CultureInfo.InvariantCulture) })
            .ToList();

        app.MapGet("/fe/cabys", (string? q) =>
        {
            var palabras = Normalizar(q ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries);
            var encontrados = catalogo
                .Where(c => palabras.Length > 0
                    && (c.codigo.StartsWith(q!.Trim(), StringComparison.Ordinal)
                        || palabras.All(Normalizar(c.descripcion).Contains)))
                .ToList();
            return Results.Json(new { total = encontrados.Count, cabys = encontrados });
        });
    }

    private static string Normalizar(string texto) =>
        new(texto.Normalize(NormalizationForm.FormD)
            .Where(ch => CharUnicodeInfo.GetUnicodeCategory(ch) != UnicodeCategory.NonSpacingMark)
            .Select(char.ToLowerInvariant).ToArray());
}
