/*
 * Looks up a taxpayer in Hacienda's public API. The number must be ASCII digits. The URL and
 * timeout come from the tenant's ConfiguracionCrm, and a new HttpClient performs the GET. The JSON
 * body is read into private records and mapped to DatosTributarios. Expected failures come back as
 * Result error codes.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using Evdero.Crm.Application.Configuracion;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Configuracion;
using Evdero.SharedKernel.Puertos;

namespace Evdero.Crm.Infrastructure.ServiciosExternos;

/// <summary>
/// Consulta la situacion tributaria de un contribuyente en la API publica de Hacienda
/// (<c>GET {UrlConsultaSituacionTributaria}?identificacion=...</c>), con el tiempo de espera configurado.
/// </summary>
public sealed class ConsultaSituacionTributariaHacienda(IProveedorConfiguracion configuracion) : IConsultaSituacionTributaria
{
    /// <summary>
    /// Web defaults match property names case-insensitively, so a JSON "nombre" fills Nombre.
    /// </summary>
    private static readonly JsonSerializerOptions OpcionesJson = new(JsonSerializerDefaults.Web);

    public async Task<Result<DatosTributarios>> ConsultarAsync(Ulid tenantId, string numeroIdentificacion, CancellationToken ct)
    {
        // A null input becomes empty and fails the check below; surrounding spaces are removed, so
        // " 3101 " is queried as 3101.
        var numero = numeroIdentificacion?.Trim() ?? string.Empty;
        // IsAsciiDigit refuses dashes and letters, so "3-101" is rejected before any request.
        if (numero.Length == 0 || !numero.All(char.IsAsciiDigit))
            return Result.Fallido<DatosTributarios>("CRM.IDENTIFICACION_INVALIDA", "La identificación debe tener solo dígitos.");

        var opciones = configuracion.Obtener<ConfiguracionCrm>(new ContextoConfiguracion(tenantId));
        // The client is created per call and disposed on return; its timeout is the configured
        // number of seconds.
        using var http = new HttpClient { Timeout = TimeSpan.FromSeconds(opciones.TimeoutConsultaSituacionTributariaSegundos) };

        RespuestaHacienda? respuesta;
        try
        {
            using var mensaje = await http.GetAsync($"{opciones.UrlConsultaSituacionTributaria}?identificacion={numero}", ct);
            // A 404 is kept apart as the taxpayer-not-found error, while any other non-success
            // status is reported as service unavailable.
            if (mensaje.StatusCode == HttpStatusCode.NotFound)
                return Result.Fallido<DatosTributarios>("CRM.CONTRIBUYENTE_NO_ENCONTRADO", "Hacienda no tiene un contribuyente con esa identificación.");
            if (!mensaje.IsSuccessStatusCode)
                return NoDisponible();
            respuesta = await mensaje.Content.ReadFromJsonAsync<RespuestaHacienda>(OpcionesJson, ct);
        }
        catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException)
        {
            // Network errors and timeouts, which HttpClient raises as TaskCanceledException, both
            // map to unavailable.
            return NoDisponible();
        }
        catch (JsonException)
        {
            // Malformed JSON is not rethrown; it falls through to the invalid-response error
            // below.
            respuesta = null;
        }

        // Nombre is the only required field; a missing type, regime, status or activity list
        // becomes an empty string or an empty list.
        if (respuesta?.Nombre is null)
            return Result.Fallido<DatosTributarios>("CRM.HACIENDA_RESPUESTA_INVALIDA", "Hacienda devolvió una respuesta inesperada.");

        return Result.Exitoso(new DatosTributarios(
            numero,
            respuesta.Nombre,
            respuesta.TipoIdentificacion ?? string.Empty,
            respuesta.Regimen?.Descripcion ?? string.Empty,
            respuesta.Situacion?.Estado ?? string.Empty,
            (respuesta.Actividades ?? []).Select(a => new ActividadEconomica(a.Codigo ?? string.Empty, a.Descripcion ?? string.Empty)).ToList()));
    }

    private static Result<DatosTributarios> NoDisponible() =>
        Result.Fallido<DatosTributarios>("CRM.HACIENDA_NO_DISPONIBLE", "No se pudo consultar a Hacienda. Intente de nuevo más tarde.");

    /// <summary>
    /// Private shapes of the response JSON, with every member nullable so that absent properties
    /// deserialize to null.
    /// </summary>
    private sealed record RespuestaHacienda(
        string? Nombre, string? TipoIdentificacion, Regimen? Regimen, Situacion? Situacion, List<Actividad>? Actividades);

    private sealed record Regimen(string? Descripcion);

    private sealed record Situacion(string? Estado);

    private sealed record Actividad(string? Codigo, string? Descripcion);
}
