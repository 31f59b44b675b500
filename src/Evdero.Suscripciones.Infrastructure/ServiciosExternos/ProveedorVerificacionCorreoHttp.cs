/*
 * Drives the two steps of email verification against the Cuenta Central. SolicitarCodigoAsync asks
 * for a code to be sent, and VerificarCodigoAsync exchanges that code for a ticket string. Both
 * post a small camelCase JSON body and treat HttpRequestException and TaskCanceledException as the
 * Central being unreachable. They map specific status codes first and fall back to
 * CENTRAL_NO_DISPONIBLE for any other failure. A second class answers both calls with
 * CENTRAL_NO_CONFIGURADA and sends no network traffic.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using Evdero.Suscripciones.Application.Puertos;
using Evdero.SharedKernel;

namespace Evdero.Suscripciones.Infrastructure.ServiciosExternos;

// Integración con la Cuenta Central para verificar un correo con un código:
//   POST /codigo/solicitar   { correo }                      -> éxito / 400 correo inválido / 429 demasiadas solicitudes
//   POST /codigo/verificar   { correo, codigo }              -> { ok, ticket }
//                                                              -> 401 { error: 'codigo invalido' | 'codigo vencido' }
//                                                              -> 429 demasiados intentos
public sealed class ProveedorVerificacionCorreoHttp : IProveedorVerificacionCorreo
{
    private static readonly JsonSerializerOptions OpcionesJson = new(JsonSerializerDefaults.Web)
    {
        PropertyNamingPolicy = JsonNamingPolicy.CamelCase
    };

    private readonly HttpClient _http;

    public ProveedorVerificacionCorreoHttp(HttpClient http)
    {
        _http = http;
    }

    /// <summary>
    /// Succeeds on any 2xx status without reading the response body.
    /// </summary>
    public async Task<Result> SolicitarCodigoAsync(string correo, CancellationToken ct)
    {
        HttpResponseMessage respuesta;
        try
        {
            respuesta = await _http.PostAsJsonAsync("/codigo/solicitar", new { correo }, OpcionesJson, ct);
        }
        catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException)
        {
            return Result.Fallido("SUSCRIPCIONES.CENTRAL_NO_DISPONIBLE",
                "No se pudo contactar la Cuenta Central. Verificá tu conexión e intentá de nuevo.");
        }

        // 400 and 429 are tested before the generic IsSuccessStatusCode check so each keeps its
        // own message instead of being reported as a connection problem.
        if (respuesta.StatusCode == HttpStatusCode.BadRequest)
        {
            return Result.Fallido("SUSCRIPCIONES.CORREO_INVALIDO",
                "Ingresá un correo válido.");
        }

        if (respuesta.StatusCode == HttpStatusCode.TooManyRequests)
        {
            return Result.Fallido("SUSCRIPCIONES.CODIGO_DEMASIADAS_SOLICITUDES",
                "Ya pediste muchos códigos para este correo. Esperá un rato e intentá de nuevo.");
        }

        if (!respuesta.IsSuccessStatusCode)
        {
            return Result.Fallido("SUSCRIPCIONES.CENTRAL_NO_DISPONIBLE",
                "No se pudo contactar la Cuenta Central. Verificá tu conexión e intentá de nuevo.");
        }

        return Result.Exitoso();
    }

    public async Task<Result<string>> VerificarCodigoAsync(string correo, string codigo, CancellationToken ct)
    {
        HttpResponseMessage respuesta;
        try
        {
            respuesta = await _http.PostAsJsonAsync("/codigo/verificar", new { correo, codigo }, OpcionesJson, ct);
        }
        catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException)
        {
            return Result.Fallido<string>("SUSCRIPCIONES.CENTRAL_NO_DISPONIBLE",
                "No se pudo contactar la Cuenta Central. Verificá tu conexión e intentá de nuevo.");
        }

        // A 429 from verification yields CODIGO_DEMASIADOS_INTENTOS, a different code from the one
        // SolicitarCodigoAsync returns for its own 429.
        if (respuesta.StatusCode == HttpStatusCode.TooManyRequests)
        {
            return Result.Fallido<string>("SUSCRIPCIONES.CODIGO_DEMASIADOS_INTENTOS",
                "Demasiados intentos. Pedí un código nuevo.");
        }

        // 401 lleva un sub-tipo (codigo invalido | codigo vencido) y nunca colapsa en una
        // identidad inexistente: autenticidad, no autorización.
        if (respuesta.StatusCode == HttpStatusCode.Unauthorized)
        {
            string? error;
            try
            {
                var cuerpo = await respuesta.Content.ReadFromJsonAsync<JsonElement>(OpcionesJson, ct);
                error = cuerpo.TryGetProperty("error", out var errorEl) ? errorEl.GetString() : null;
            }
            catch (JsonException)
            {
                // A body that cannot be parsed is not treated as an error of its own; it just
                // leaves no sub-type.
                error = null;
            }

            // Only the exact string "codigo vencido" yields CODIGO_VENCIDO. {"error":"codigo
            // invalido"}, any other text, a missing error property or an unparsable body all fall
            // to CODIGO_INVALIDO.
            return error == "codigo vencido"
                ? Result.Fallido<string>("SUSCRIPCIONES.CODIGO_VENCIDO",
                    "El código venció. Pedí uno nuevo.")
                : Result.Fallido<string>("SUSCRIPCIONES.CODIGO_INVALIDO",
                    "El código no es válido.");
        }

        if (!respuesta.IsSuccessStatusCode)
        {
            return Result.Fallido<string>("SUSCRIPCIONES.CENTRAL_NO_DISPONIBLE",
                "No se pudo contactar la Cuenta Central. Verificá tu conexión e intentá de nuevo.");
        }

        RespuestaVerificar? cuerpoOk;
        try
        {
            cuerpoOk = await respuesta.Content.ReadFromJsonAsync<RespuestaVerificar>(OpcionesJson, ct);
        }
        catch (JsonException)
        {
            return Result.Fallido<string>("SUSCRIPCIONES.CENTRAL_RESPUESTA_INVALIDA",
                "La Cuenta Central devolvió una respuesta inesperada.");
        }

        // A null body, a missing ticket or an empty string all give CENTRAL_RESPUESTA_INVALIDA.
        // For example, {"ok":true,"ticket":""} fails while {"ok":true,"ticket":"abc"} returns
        // "abc".
        return string.IsNullOrEmpty(cuerpoOk?.Ticket)
            ? Result.Fallido<string>("SUSCRIPCIONES.CENTRAL_RESPUESTA_INVALIDA",
                "La Cuenta Central devolvió una respuesta inesperada.")
            : Result.Exitoso(cuerpoOk.Ticket);
    }

    /// <summary>
    /// Ok is bound but never read; the outcome rests on Ticket alone.
    /// </summary>
    private sealed record RespuestaVerificar(bool Ok, string Ticket);
}

public sealed class ProveedorVerificacionCorreoSinConfigurar : IProveedorVerificacionCorreo
{
    /// <summary>
    /// Used by VerificarCodigoAsync only. SolicitarCodigoAsync builds the same code and message as
    /// a non-generic Result, so a change to the text has to be made in both places.
    /// </summary>
    private static Result<string> Fallo() =>
        Result.Fallido<string>("SUSCRIPCIONES.CENTRAL_NO_CONFIGURADA",
            "Falta configurar la Cuenta Central (cuentacentral.json) en esta instalación.");

    public Task<Result> SolicitarCodigoAsync(string correo, CancellationToken ct) =>
        Task.FromResult(Result.Fallido("SUSCRIPCIONES.CENTRAL_NO_CONFIGURADA",
            "Falta configurar la Cuenta Central (cuentacentral.json) en esta instalación."));

    public Task<Result<string>> VerificarCodigoAsync(string correo, string codigo, CancellationToken ct) =>
        Task.FromResult(Fallo());
}
