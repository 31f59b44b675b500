/*
 * Gets a bearer access token from a password-grant token endpoint and caches it in memory. Both
 * public methods call one internal method. That method first checks a snapshot of the cached state
 * without locking, then checks it again while holding a one-slot semaphore, so only one caller
 * posts credentials at a time. The cache is tied to a token URL, client id and user, and it
 * expires a little before the lifetime the server reports. Network, cancellation and JSON failures
 * come back as failed Results instead of exceptions.
 */
using System.Net.Http.Json;
using System.Text.Json.Serialization;
using Evdero.SharedKernel;

namespace Evdero.Facturacion.Infrastructure.ServiciosExternos;

public sealed class AutenticadorFiscal : IDisposable
{
    private readonly HttpClient _http;
    private readonly TimeProvider _reloj;
    /// <summary>
    /// One permit, so concurrent callers that find a stale cache cause a single POST; the others
    /// see the new token when they re-check after acquiring.
    /// </summary>
    private readonly SemaphoreSlim _bloqueo = new(1, 1);
    /// <summary>
    /// Always replaced as a whole immutable record, so a reader sees either the old state or the
    /// new one; volatile makes the lock-free read see the latest write.
    /// </summary>
    private volatile EstadoTokenCacheado? _estado;

    public AutenticadorFiscal(HttpClient http, TimeProvider reloj)
    {
        _http = http;
        _reloj = reloj;
    }

    public Task<Result<string>> ObtenerTokenAsync(
        string urlToken,
        string clientId,
        string usuario,
        string contrasena,
        CancellationToken ct) =>
        ObtenerTokenInternoAsync(urlToken, clientId, usuario, contrasena, forzarRenovacion: false, ct);

    /// <summary>
    /// Skips the cache check, so a token the server has refused is replaced even though its local
    /// expiry has not passed yet.
    /// </summary>
    public Task<Result<string>> ForzarNuevaAutenticacionAsync(
        string urlToken,
        string clientId,
        string usuario,
        string contrasena,
        CancellationToken ct) =>
        ObtenerTokenInternoAsync(urlToken, clientId, usuario, contrasena, forzarRenovacion: true, ct);

    private async Task<Result<string>> ObtenerTokenInternoAsync(
        string urlToken,
        string clientId,
        string usuario,
        string contrasena,
        bool forzarRenovacion,
        CancellationToken ct)
    {
        // Copied to a local so the validity check and the returned token come from the same
        // snapshot, even if another caller replaces the field in between.
        var estadoActual = _estado;
        if (!forzarRenovacion && EsCacheValida(estadoActual, urlToken, clientId, usuario))
            return Result.Exitoso(estadoActual!.AccessToken);

        try
        {
            // If cancelled here, the method returns without reaching the finally that calls
            // Release, which matches the fact that no permit was taken.
            await _bloqueo.WaitAsync(ct);
        }
        catch (OperationCanceledException)
        {
            return Result.Fallido<string>(
                "FACTURACION.AUTENTICACION_HACIENDA_FALLO",
                "La autenticación contra Hacienda fue cancelada.");
        }

        try
        {
            var estadoReciente = _estado;
            // Second check, because another caller may have renewed the token while this one was
            // waiting.
            if (!forzarRenovacion && EsCacheValida(estadoReciente, urlToken, clientId, usuario))
                return Result.Exitoso(estadoReciente!.AccessToken);

            var formulario = new Dictionary<string, string>
            {
                ["grant_type"] = "password",
                ["client_id"] = clientId,
                ["username"] = usuario,
                ["password"] = contrasena
            };

            using var respuesta = await _http.PostAsync(urlToken, new FormUrlEncodedContent(formulario), ct);

            if (!respuesta.IsSuccessStatusCode)
            {
                return Result.Fallido<string>(
                    "FACTURACION.AUTENTICACION_HACIENDA_FALLO",
                    $"Hacienda rechazó las credenciales ATV (HTTP {(int)respuesta.StatusCode}).");
            }

            var cuerpo = await respuesta.Content
                .ReadFromJsonAsync<RespuestaToken>(ct);

            if (string.IsNullOrEmpty(cuerpo?.AccessToken))
            {
                return Result.Fallido<string>(
                    "FACTURACION.AUTENTICACION_HACIENDA_FALLO",
                    "Respuesta de autenticación de Hacienda inesperada.");
            }

            var token = cuerpo.AccessToken;
            var nuevo = new EstadoTokenCacheado(
                token,
                _reloj.GetUtcNow().AddSeconds(Math.Max(cuerpo.ExpiresIn - 15, 5)),
                urlToken,
                clientId,
                usuario);
            _estado = nuevo;

            return Result.Exitoso(nuevo.AccessToken);
        }
        catch (Exception ex) when (ex is HttpRequestException or OperationCanceledException or System.Text.Json.JsonException or NotSupportedException)
        {
            return Result.Fallido<string>(
                "FACTURACION.AUTENTICACION_HACIENDA_FALLO",
                "No se pudo autenticar contra Hacienda (sin conexión o respuesta inválida).");
        }
        finally
        {
            _bloqueo.Release();
        }
    }

    /// <summary>
    /// The password is not compared, so the same user with a changed password keeps the cached
    /// token until it expires or a forced renewal happens.
    /// </summary>
    private bool EsCacheValida(EstadoTokenCacheado? estado, string urlToken, string clientId, string usuario)
    {
        return estado is not null
            && _reloj.GetUtcNow() < estado.ExpiraEn
            && estado.UrlToken == urlToken
            && estado.ClientId == clientId
            && estado.Usuario == usuario;
    }

    public void Dispose() => _bloqueo.Dispose();

    private sealed record EstadoTokenCacheado(
        string AccessToken,
        DateTimeOffset ExpiraEn,
        string UrlToken,
        string ClientId,
        string Usuario);

    private sealed class RespuestaToken
    {
        [JsonPropertyName("access_token")]
        public string? AccessToken { get; set; }

        [JsonPropertyName("expires_in")]
        public int ExpiresIn { get; set; }
    }
}
