// Sustituto de la Cuenta Central de Evdero y de su verificacion de correo por codigo. Como servidor de licencias
// siempre responde que la licencia no esta activa. El codigo "enviado" por correo se escribe en
// <carpeta>/codigos/<correo>.txt, donde la corrida lo lee.
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

namespace Evdero.Stubs.Servidores;

public static class ServidorCuentaCentral
{
    private static readonly TimeSpan VigenciaCodigo = TimeSpan.FromMinutes(10);

    private sealed record CodigoPendiente(string Codigo, DateTimeOffset VenceEn);

    private sealed record Solicitud(string? Correo, string? Codigo, string? Tipo, string? Credencial, string? TenantId);

    public static void Mapear(WebApplication app, string carpeta)
    {
        var codigos = new ConcurrentDictionary<string, CodigoPendiente>(StringComparer.OrdinalIgnoreCase);
        var tickets = new ConcurrentDictionary<string, string>();
        var tenantsPorCuenta = new ConcurrentDictionary<string, string>();
        var carpetaCodigos = Directory.CreateDirectory(Path.Combine(carpeta, "codigos")).FullName;

        app.MapPost("/codigo/solicitar", (Solicitud s) =>
        {
            var correo = s.Correo?.Trim() ?? "";
            if (correo.Length < 3 || !correo.Contains('@') || correo.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                return Results.BadRequest(new { error = "correo invalido" });

            var codigo = RandomNumberGenerator.GetInt32(0, 1_000_000).ToString("000000");
            codigos[correo] = new CodigoPendiente(codigo, DateTimeOffset.UtcNow + VigenciaCodigo);
            File.WriteAllText(Path.Combine(carpetaCodigos, $"{correo}.txt"), codigo);
            return Results.Ok();
        });

        app.MapPost("/codigo/verificar", (Solicitud s) =>
        {
            var correo = s.Correo?.Trim() ?? "";
            if (!codigos.TryGetValue(correo, out var pendiente) || pendiente.Codigo != s.Codigo?.Trim())
                return Results.Json(new { error = "codigo invalido" }, statusCode: 401);
            codigos.TryRemove(correo, out _);
            if (pendiente.VenceEn < DateTimeOffset.UtcNow)
                return Results.Json(new { error = "codigo vencido" }, statusCode: 401);

            var ticket = Convert.ToHexString(RandomNumberGenerator.GetBytes(16));
            tickets[ticket] = correo;
            return Results.Ok(new { ok = true, ticket });
        });

        app.MapPost("/cuenta/vincular", (Solicitud s) =>
        {
            string? cuenta = s.Tipo switch
            {
                "correo" when s.Credencial is not null && tickets.TryRemove(s.Credencial, out var correo) => "correo:" + correo.ToLowerInvariant(),
                "google" => SujetoDeGoogle(s.Credencial),
                _ => null,
            };
            if (cuenta is null)
                return Results.Unauthorized();

            // La misma cuenta vuelve siempre al mismo tenant; la primera vez toma el candidato de la instalacion.
            var tenantId = tenantsPorCuenta.GetOrAdd(cuenta,
                _ => Ulid.TryParse(s.TenantId, out var candidato) ? candidato.ToString() : Ulid.NewUlid().ToString());
            var token = Convert.ToHexString(RandomNumberGenerator.GetBytes(24));
            ServidorCorreo.TokensEmitidos[token] = tenantId;
            return Results.Ok(new
            {
                tenantId,
                tokenSincronizacion = token,
                licenciaActiva = false,
                licenciaVenceEn = (DateTimeOffset?)null,
            });
        });
    }

    /// <summary>El <c>sub</c> del id_token (JWT) de Google; la firma no se verifica en este sustituto.</summary>
    private static string? SujetoDeGoogle(string? idToken)
    {
        var partes = idToken?.Split('.') ?? [];
        if (partes.Length != 3)
            return null;
        try
        {
            var carga = partes[1].Replace('-', '+').Replace('_', '/');
            carga = carga.PadRight(carga.Length + (4 - carga.Length % 4) % 4, '=');
            using var json = JsonDocument.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(carga)));
            return json.RootElement.TryGetProperty("sub", out var sub) && sub.GetString() is { Length: > 0 } valor
                ? "google:" + valor
                : null;
        }
        catch (Exception ex) when (ex is FormatException or JsonException)
        {
            return null;
        }
    }
}
