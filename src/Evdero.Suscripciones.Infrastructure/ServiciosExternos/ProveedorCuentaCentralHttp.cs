/*
 * Links the local tenant to the Cuenta Central account over HTTP and translates the outcome into a
 * Result. VincularAsync builds the request body from the identity type and posts it. It sorts the
 * response by status code, then parses the JSON body and checks that the returned tenant id is a
 * valid Ulid. Network errors and every non-2xx status other than 401 share the
 * CENTRAL_NO_DISPONIBLE code. A second class fails every link attempt with CENTRAL_NO_CONFIGURADA
 * without touching the network.
 */
using System.Globalization;
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using Evdero.Suscripciones.Application.Puertos;
using Evdero.SharedKernel;
using ByteAether.Ulid;

namespace Evdero.Suscripciones.Infrastructure.ServiciosExternos;

// Integración con la Cuenta Central para la vinculación de usuario. Es un solo endpoint,
// POST /cuenta/vincular: el cliente manda {tipo, credencial, tenantId} y recibe
// {tenantId, tokenSincronizacion, licenciaActiva, licenciaVenceEn}.
public sealed class ProveedorCuentaCentralHttp : IProveedorCuentaCentral
{
    /// <summary>
    /// Writes camelCase property names and, through the Web defaults, matches incoming names
    /// without regard to case.
    /// </summary>
    private static readonly JsonSerializerOptions OpcionesJson = new(JsonSerializerDefaults.Web)
    {
        PropertyNamingPolicy = JsonNamingPolicy.CamelCase
    };

    private readonly HttpClient _http;

    public ProveedorCuentaCentralHttp(HttpClient http)
    {
        _http = http;
    }

    /// <summary>
    /// Any identity type other than Google is sent as "correo". For Google the body is
    /// {"tipo":"google","credencial":...,"tenantId":"&lt;26-character Ulid text&gt;"}.
    /// </summary>
    public async Task<Result<RespuestaVinculacionCentral>> VincularAsync(
        TipoIdentidadExterna tipoIdentidad, string credencial, Ulid tenantIdLocal, CancellationToken ct)
    {
        // el tenant_id viaja como string, sin recodificar.
        object body = tipoIdentidad switch
        {
            TipoIdentidadExterna.Google => new
            {
                tipo = "google",
                credencial,
                tenantId = tenantIdLocal.ToString()
            },
            _ => new
            {
                tipo = "correo",
                credencial,
                tenantId = tenantIdLocal.ToString()
            }
        };

        HttpResponseMessage respuesta;
        try
        {
            // TaskCanceledException covers both a client timeout and cancellation through ct, so
            // both are reported as the Central being unreachable; other exceptions propagate.
            respuesta = await _http.PostAsJsonAsync("/cuenta/vincular", body, OpcionesJson, ct);
        }
        // sin red / host inalcanzable
        catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException)
        {
            return Result.Fallido<RespuestaVinculacionCentral>(
                "SUSCRIPCIONES.CENTRAL_NO_DISPONIBLE",
                "No se pudo contactar la Cuenta Central. Verificá tu conexión e intentá de nuevo.");
        }

        // Autenticidad, no autorización: 401 nunca colapsa en "esa identidad no existe".
        if (respuesta.StatusCode == HttpStatusCode.Unauthorized)
        {
            return Result.Fallido<RespuestaVinculacionCentral>(
                "SUSCRIPCIONES.CENTRAL_IDENTIDAD_RECHAZADA",
                "No se pudo verificar tu identidad. Intentá de nuevo.");
        }

        // This check runs after the 401 test so that status keeps its own code. Any other
        // non-success status, 4xx or 5xx, reads to the user like a network failure.
        if (!respuesta.IsSuccessStatusCode)
        {
            return Result.Fallido<RespuestaVinculacionCentral>(
                "SUSCRIPCIONES.CENTRAL_NO_DISPONIBLE",
                "No se pudo contactar la Cuenta Central. Verificá tu conexión e intentá de nuevo.");
        }

        RespuestaCruda? crudo;
        try
        {
            crudo = await respuesta.Content.ReadFromJsonAsync<RespuestaCruda>(OpcionesJson, ct);
        }
        catch (JsonException)
        {
            return Result.Fallido<RespuestaVinculacionCentral>(
                "SUSCRIPCIONES.CENTRAL_RESPUESTA_INVALIDA",
                "La Cuenta Central devolvió una respuesta inesperada.");
        }

        // A JSON null body or a tenant id that does not parse as a Ulid is rejected the same way
        // as malformed JSON. The parsed value, not tenantIdLocal, goes into the result.
        if (crudo is null || !Ulid.TryParse(crudo.TenantId, CultureInfo.InvariantCulture, out var tenantId))
        {
            return Result.Fallido<RespuestaVinculacionCentral>(
                "SUSCRIPCIONES.CENTRAL_RESPUESTA_INVALIDA",
                "La Cuenta Central devolvió una respuesta inesperada.");
        }

        return Result.Exitoso(new RespuestaVinculacionCentral(
            tenantId,
            crudo.TokenSincronizacion,
            crudo.LicenciaActiva,
            crudo.LicenciaVenceEn));
    }

    /// <summary>
    /// Bound through its constructor, so response property names map onto these parameters
    /// case-insensitively. LicenciaVenceEn may be null.
    /// </summary>
    private sealed record RespuestaCruda(
        string TenantId,
        string TokenSincronizacion,
        bool LicenciaActiva,
        DateTimeOffset? LicenciaVenceEn);
}

public sealed class ProveedorCuentaCentralSinConfigurar : IProveedorCuentaCentral
{
    public Task<Result<RespuestaVinculacionCentral>> VincularAsync(
        TipoIdentidadExterna tipoIdentidad, string credencial, Ulid tenantIdLocal, CancellationToken ct) =>
        Task.FromResult(Result.Fallido<RespuestaVinculacionCentral>(
            "SUSCRIPCIONES.CENTRAL_NO_CONFIGURADA",
            "Falta configurar la Cuenta Central (cuentacentral.json) en esta instalación."));
}
