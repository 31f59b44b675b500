// Sustituto de la consulta publica de situacion tributaria de Hacienda (fe/ae): responde desde el archivo
// Datos/contribuyentes.json; una identificacion que no esta responde 404, como Hacienda.
using System.Text.Json.Nodes;

namespace Evdero.Stubs.Servidores;

public static class ServidorContribuyentes
{
    public static void Mapear(WebApplication app, string carpeta)
    {
        var contribuyentes = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Datos", "contribuyentes.json")))!
            .AsArray()
            .ToDictionary(c => (string)c!["identificacion"]!, c => c!);

        app.MapGet("/fe/ae", (string? identificacion) =>
            identificacion is not null && contribuyentes.TryGetValue(identificacion.Trim(), out var contribuyente)
                ? Results.Content(contribuyente.ToJsonString(), "application/json")
                : Results.NotFound(new { code = 404, status = "NOT_FOUND" }));
    }
}
