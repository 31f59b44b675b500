// Sustituto del relay de correo de Evdero (POST /correo/factura, en la misma direccion que la Cuenta Central). Acepta
// solo el token de sincronizacion que la Cuenta Central emitio para ese tenant (TokensEmitidos, en este proceso); en
// vez de entregar el correo lo escribe, con sus adjuntos, en <carpeta>/correos/<id>/. Rechaza con 400 un correo mal
// formado y con 413 uno cuyos adjuntos pasan del tope.
using System.Collections.Concurrent;
using System.Net.Mail;
using System.Text;

namespace Evdero.Stubs.Servidores;

public static class ServidorCorreo
{
    /// <summary>Tope de los adjuntos de un correo, ya decodificados.</summary>
    public const int MaximoBytesAdjuntos = 10 * 1024 * 1024;

    /// <summary>Tokens de sincronizacion emitidos por la Cuenta Central, con el tenant de cada uno.</summary>
    public static ConcurrentDictionary<string, string> TokensEmitidos { get; } = new();

    private sealed record Adjunto(string? NombreArchivo, string? TipoMime, string? ContenidoBase64, string? Disposicion, string? ContentId);

    private sealed record Correo(
        string? TenantId, string? NombreRemitente, string? Destinatario, string? ResponderA, string? DestinatarioCopiaOculta,
        string? Asunto, string? CuerpoHtml, string? CuerpoTexto, List<Adjunto>? Adjuntos);

    public static void Mapear(WebApplication app, string carpeta)
    {
        var carpetaCorreos = Directory.CreateDirectory(Path.Combine(carpeta, "correos")).FullName;

        app.MapPost("/correo/factura", (HttpRequest peticion, Correo correo) =>
        {
            var autorizacion = peticion.Headers.Authorization.ToString();
            if (!autorizacion.StartsWith("Bearer ", StringComparison.Ordinal)
                || !TokensEmitidos.TryGetValue(autorizacion["Bearer ".Length..], out var tenant)
                || tenant != correo.TenantId)
                return Results.Unauthorized();

            var archivos = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
            foreach (var adjunto in correo.Adjuntos ?? [])
            {
                var nombre = adjunto.NombreArchivo ?? "";
                if (nombre.Length == 0 || nombre != Path.GetFileName(nombre) || nombre.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0
                    || !archivos.TryAdd(nombre, Decodificar(adjunto.ContenidoBase64)))
                    return Rechazo($"adjunto invalido: '{nombre}'");
                if (adjunto.Disposicion is not ("attachment" or "inline") || (adjunto.Disposicion == "inline") == string.IsNullOrEmpty(adjunto.ContentId))
                    return Rechazo($"disposicion invalida en '{nombre}'");
            }

            if (!MailAddress.TryCreate(correo.Destinatario, out _)
                || (correo.ResponderA is not null && !MailAddress.TryCreate(correo.ResponderA, out _))
                || (correo.DestinatarioCopiaOculta is not null && !MailAddress.TryCreate(correo.DestinatarioCopiaOculta, out _)))
                return Rechazo("direccion de correo invalida");
            if (string.IsNullOrWhiteSpace(correo.Asunto) || string.IsNullOrWhiteSpace(correo.CuerpoHtml))
                return Rechazo("falta el asunto o el cuerpo");
            if (archivos.Values.Any(a => a.Length == 0))
                return Rechazo("adjunto vacio o sin base64 valido");
            if (archivos.Values.Sum(a => (long)a.Length) > MaximoBytesAdjuntos)
                return Results.Json(new { error = "adjuntos demasiado grandes" }, statusCode: StatusCodes.Status413PayloadTooLarge);

            var id = $"{DateTime.UtcNow:yyyyMMddHHmmssfff}-{Guid.NewGuid().ToString("N")[..8]}";
            var carpetaCorreo = Directory.CreateDirectory(Path.Combine(carpetaCorreos, id)).FullName;
            File.WriteAllText(Path.Combine(carpetaCorreo, "mensaje.txt"), new StringBuilder()
                .AppendLine($"Tenant: {correo.TenantId}")
                .AppendLine($"De: {correo.NombreRemitente}")
                .AppendLine($"Para: {correo.Destinatario}")
                .AppendLine($"Responder-a: {correo.ResponderA}")
                .AppendLine($"Cco: {correo.DestinatarioCopiaOculta}")
                .AppendLine($"Asunto: {correo.Asunto}")
                .AppendLine($"Adjuntos: {string.Join(" | ", (correo.Adjuntos ?? []).Select(a => $"{a.NombreArchivo} ({a.TipoMime}, {a.Disposicion}{(a.ContentId is null ? "" : ", cid:" + a.ContentId)})"))}")
                .AppendLine()
                .Append(correo.CuerpoTexto).ToString());
            File.WriteAllText(Path.Combine(carpetaCorreo, "cuerpo.html"), correo.CuerpoHtml);
            foreach (var (nombre, contenido) in archivos)
                File.WriteAllBytes(Path.Combine(carpetaCorreo, nombre), contenido);
            return Results.Accepted(value: new { id });
        });
    }

    private static IResult Rechazo(string motivo) => Results.BadRequest(new { error = motivo });

    private static byte[] Decodificar(string? base64)
    {
        try
        {
            return Convert.FromBase64String(base64 ?? "");
        }
        catch (FormatException)
        {
            return [];
        }
    }
}
