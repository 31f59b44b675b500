/*
 * Sends signed electronic documents to Hacienda's reception API and queries their status. Emission
 * and status lookup each resolve the fiscal configuration and ATV credentials for the tenant and
 * branch, then choose production or test endpoints. Requests go through EnviarAutenticadoAsync,
 * which gets a token from the shared AutenticadorFiscal and retries once with a forced new token
 * on HTTP 401. Replies are mapped into ResultadoEmision. For status lookups, a base64 XML reply is
 * decoded and its code, state and detail are read out. Transport, HTTP-status and parse failures
 * become failed Results carrying error codes.
 */
using System.Net;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Linq;
using Evdero.Facturacion.Application;
using Evdero.Facturacion.Application.Configuracion;
using Evdero.Facturacion.Application.Puertos;
using Evdero.Facturacion.Domain;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Configuracion;

namespace Evdero.Facturacion.Infrastructure.ServiciosExternos;

public sealed class ProveedorFiscalCostaRica : IProveedorFiscal
{
    /// <summary>
    /// ParsearMensajeHacienda looks up elements in this namespace; elements in any other namespace
    /// are not found and yield nulls.
    /// </summary>
    private static readonly XNamespace NamespaceMensajeHacienda = "https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/mensajeHacienda";

    private readonly HttpClient _http;
    private readonly AutenticadorFiscal _autenticador;
    private readonly IProveedorConfiguracion _configuracion;
    private readonly IProveedorCredenciales _credenciales;
    private readonly TimeProvider _reloj;

    public ProveedorFiscalCostaRica(
        HttpClient http,
        AutenticadorFiscal autenticador,
        IProveedorConfiguracion configuracion,
        IProveedorCredenciales credenciales,
        TimeProvider reloj)
    {
        _http = http;
        _autenticador = autenticador;
        _configuracion = configuracion;
        _credenciales = credenciales;
        _reloj = reloj;
    }

    public async Task<Result<ResultadoEmision>> EmitirAsync(SolicitudEmision solicitud, CancellationToken ct)
    {
        var preparacion = await PrepararAsync(solicitud.Contexto, ct);
        if (preparacion.EsFallido)
            return Result.Fallido<ResultadoEmision>(preparacion.Error!);

        var (cfg, usuario, contrasena, urlToken, urlApi, clientId) = preparacion.Valor!;

        // A factory is passed because an HttpRequestMessage cannot be sent twice; the 401 retry
        // builds a fresh request, which also recomputes Fecha.
        var respuestaHttp = await EnviarAutenticadoAsync(
            () => new HttpRequestMessage(HttpMethod.Post, urlApi + "recepcion")
            {
                Content = JsonContent.Create(new CuerpoRecepcion
                {
                    Clave = solicitud.ClaveNumerica,
                    Fecha = _reloj.GetUtcNow().ToString("yyyy-MM-ddTHH:mm:ssZ", System.Globalization.CultureInfo.InvariantCulture),
                    Emisor = new IdentificacionJson
                    {
                        TipoIdentificacion = cfg.TipoIdentificacionEmisor.ACodigoFiscal(),
                        NumeroIdentificacion = cfg.NumeroIdentificacionEmisor
                    },
                    ComprobanteXml = Convert.ToBase64String(solicitud.DocumentoFirmado.Span)
                })
            }, urlToken, clientId, usuario, contrasena, cfg.TimeoutHaciendaSegundos, ct);

        if (respuestaHttp.EsFallido)
            return Result.Fallido<ResultadoEmision>(respuestaHttp.Error!);

        var respuesta = respuestaHttp.Valor!;
        try
        {
            // Only the status code is checked and the body is never read; any success status
            // yields Recibido, because acceptance is learned later through ConsultarEstadoAsync.
            if (!respuesta.IsSuccessStatusCode)
            {
                return Result.Fallido<ResultadoEmision>(
                    "FACTURACION.TRANSMISION_HACIENDA_FALLO",
                    $"Hacienda rechazó la solicitud de recepción (HTTP {(int)respuesta.StatusCode}).");
            }

            // The Location header, if sent, is kept for later polling; it is null when absent.
            var ubicacion = respuesta.Headers.Location?.ToString();
            return Result.Exitoso(new ResultadoEmision(
                EstadoTransmisionFiscal.Recibido, null, null, ubicacion, null, null));
        }
        finally
        {
            // This method owns the response and disposes it on every path, including the early
            // failure return.
            respuesta.Dispose();
        }
    }

    public async Task<Result<ResultadoEmision>> ConsultarEstadoAsync(
        ContextoFiscal contexto,
        string claveNumerica,
        CancellationToken ct)
    {
        var preparacion = await PrepararAsync(contexto, ct);
        if (preparacion.EsFallido)
            return Result.Fallido<ResultadoEmision>(preparacion.Error!);

        var (cfg, usuario, contrasena, urlToken, urlApi, clientId) = preparacion.Valor!;

        var respuestaHttp = await EnviarAutenticadoAsync(
            () => new HttpRequestMessage(HttpMethod.Get, urlApi + "recepcion/" + claveNumerica),
            urlToken, clientId, usuario, contrasena, cfg.TimeoutHaciendaSegundos, ct);

        if (respuestaHttp.EsFallido)
            return Result.Fallido<ResultadoEmision>(respuestaHttp.Error!);

        var respuesta = respuestaHttp.Valor!;
        try
        {
            // A 404 gets its own error code, distinct from the general transmission failure,
            // meaning Hacienda has no record of this key.
            if (respuesta.StatusCode == HttpStatusCode.NotFound)
            {
                return Result.Fallido<ResultadoEmision>(
                    "FACTURACION.COMPROBANTE_NO_ENCONTRADO_EN_HACIENDA",
                    "Hacienda no reconoce esta clave numérica.");
            }

            if (!respuesta.IsSuccessStatusCode)
            {
                return Result.Fallido<ResultadoEmision>(
                    "FACTURACION.TRANSMISION_HACIENDA_FALLO",
                    $"Hacienda respondió con un error al consultar el estado (HTTP {(int)respuesta.StatusCode}).");
            }

            RespuestaConsultaEstado? cuerpo;
            byte[]? xmlRespuestaDecodificado;
            try
            {
                cuerpo = await respuesta.Content.ReadFromJsonAsync<RespuestaConsultaEstado>(ct);
                // A missing or empty respuesta-xml gives null rather than an error; invalid base64
                // throws FormatException, which the catch below turns into a failure.
                xmlRespuestaDecodificado = string.IsNullOrEmpty(cuerpo?.RespuestaXml) ? null : Convert.FromBase64String(cuerpo.RespuestaXml);
            }
            catch (Exception ex) when (ex is System.Text.Json.JsonException or FormatException or NotSupportedException)
            {
                return Result.Fallido<ResultadoEmision>(
                    "FACTURACION.TRANSMISION_HACIENDA_FALLO",
                    "Hacienda devolvió una respuesta inesperada.");
            }

            var mensaje = xmlRespuestaDecodificado is not null
                ? ParsearMensajeHacienda(xmlRespuestaDecodificado)
                : ((int?, string?, string?)?)null;

            // A null body still maps through MapearIndEstado to Error. In the parsed tuple, Item1
            // is the code, Item2 the state and Item3 the detail.
            return Result.Exitoso(new ResultadoEmision(
                MapearIndEstado(cuerpo?.IndEstado),
                xmlRespuestaDecodificado is not null ? xmlRespuestaDecodificado : null,
                mensaje?.Item3,
                null,
                mensaje?.Item1,
                mensaje?.Item2));
        }
        finally
        {
            respuesta.Dispose();
        }
    }

    public Task<Result<ResultadoEmision>> ProcesarMensajeReceptorAsync(
        SolicitudMensajeReceptor solicitud,
        CancellationToken ct) =>
        throw new NotSupportedException("El Mensaje Receptor todavía no está soportado - depende del futuro módulo Compras.");

    /// <summary>
    /// The credential keys depend on the configured environment, so test and production credentials
    /// are looked up separately.
    /// </summary>
    private async Task<Result<(ConfiguracionFiscal cfg, string usuario, string contrasena, string urlToken, string urlApi, string clientId)>> PrepararAsync(
        ContextoFiscal contextoFiscal,
        CancellationToken ct)
    {
        var contexto = new ContextoConfiguracion(contextoFiscal.TenantId, contextoFiscal.SucursalId);
        var cfg = _configuracion.Obtener<ConfiguracionFiscal>(contexto);

        var usuario = await _credenciales
            .ObtenerAsync(contexto, ClavesCredencialesFiscales.UsuarioAtv(cfg.AmbienteHacienda), ct);
        var contrasena = await _credenciales
            .ObtenerAsync(contexto, ClavesCredencialesFiscales.ContrasenaAtv(cfg.AmbienteHacienda), ct);

        // If either credential is missing, the method fails before any token or API request is
        // made.
        if (usuario is null || contrasena is null)
        {
            return Result.Fallido<(ConfiguracionFiscal, string, string, string, string, string)>(
                "FACTURACION.CREDENCIALES_ATV_NO_CONFIGURADAS",
                "Las credenciales de acceso a ATV todavía no están configuradas (Facturación → Facturación Electrónica).");
        }

        // Any environment value other than Produccion selects the test URLs and client id.
        var (urlToken, urlApi, clientId) = cfg.AmbienteHacienda == AmbienteFiscal.Produccion
            ? (cfg.UrlTokenProduccion, cfg.UrlApiRecepcionProduccion, cfg.ClientIdProduccion)
            : (cfg.UrlTokenPruebas, cfg.UrlApiRecepcionPruebas, cfg.ClientIdPruebas);

        return Result.Exitoso((cfg, usuario, contrasena, urlToken, urlApi, clientId));
    }

    private async Task<Result<HttpResponseMessage>> EnviarAutenticadoAsync(
        Func<HttpRequestMessage> construirSolicitud,
        string urlToken,
        string clientId,
        string usuario,
        string contrasena,
        int timeoutSegundos,
        CancellationToken ct)
    {
        var token = await _autenticador.ObtenerTokenAsync(urlToken, clientId, usuario, contrasena, ct);
        if (token.EsFallido)
            return Result.Fallido<HttpResponseMessage>(token.Error!);

        var respuesta = await EnviarConTokenAsync(construirSolicitud(), token.Valor!, timeoutSegundos, ct);
        // A transport failure or any status other than 401 is returned as is; only a 401 leads to
        // a retry.
        if (respuesta.EsFallido || respuesta.Valor!.StatusCode != HttpStatusCode.Unauthorized)
            return respuesta;

        // The 401 response is disposed because the caller never receives it. The retry's result is
        // returned whatever its status, so a second 401 reaches the caller.
        respuesta.Valor.Dispose();
        var nuevoToken = await _autenticador.ForzarNuevaAutenticacionAsync(urlToken, clientId, usuario, contrasena, ct);
        if (nuevoToken.EsFallido)
            return Result.Fallido<HttpResponseMessage>(nuevoToken.Error!);

        return await EnviarConTokenAsync(construirSolicitud(), nuevoToken.Valor!, timeoutSegundos, ct);
    }

    private async Task<Result<HttpResponseMessage>> EnviarConTokenAsync(
        HttpRequestMessage solicitud,
        string token,
        int timeoutSegundos,
        CancellationToken ct)
    {
        // The header is set on each freshly built request, so the retry carries the new token.
        solicitud.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);

        try
        {
            // The timeout is linked with the caller's token, so either one cancels the send;
            // caller cancellation and timeout produce the same failure message.
            using var timeoutCts = new CancellationTokenSource(TimeSpan.FromSeconds(timeoutSegundos));
            using var vinculado = CancellationTokenSource.CreateLinkedTokenSource(ct, timeoutCts.Token);
            var respuesta = await _http.SendAsync(solicitud, vinculado.Token);
            return Result.Exitoso(respuesta);
        }
        catch (Exception ex) when (ex is HttpRequestException or OperationCanceledException)
        {
            return Result.Fallido<HttpResponseMessage>(
                "FACTURACION.TRANSMISION_HACIENDA_FALLO",
                "No se pudo comunicar con Hacienda (sin conexión o tiempo de espera agotado).");
        }
    }

    /// <summary>
    /// Matching is exact and case-sensitive; any other value, including null, maps to Error.
    /// </summary>
    private static EstadoTransmisionFiscal MapearIndEstado(string? indEstado) => indEstado switch
    {
        "recibido" => EstadoTransmisionFiscal.Recibido,
        "procesando" => EstadoTransmisionFiscal.EnProceso,
        "aceptado" => EstadoTransmisionFiscal.Aceptado,
        "rechazado" => EstadoTransmisionFiscal.Rechazado,
        _ => EstadoTransmisionFiscal.Error
    };

    /// <summary>
    /// Returns all nulls when the XML does not parse or has no root. A missing or non-numeric
    /// Mensaje element gives a null code, while state and detail may still be filled.
    /// </summary>
    private static (int? Codigo, string? Estado, string? Detalle) ParsearMensajeHacienda(ReadOnlyMemory<byte> xml)
    {
        try
        {
            // ToArray copies the bytes into a new array that backs the stream.
            using var ms = new MemoryStream(xml.ToArray());
            var raiz = XDocument.Load(ms).Root;
            if (raiz is null)
                return (null, null, null);

            var codigo = int.TryParse(raiz.Element(NamespaceMensajeHacienda + "Mensaje")?.Value, out var codigoMensaje)
                ? codigoMensaje
                : (int?)null;
            var estado = raiz.Element(NamespaceMensajeHacienda + "EstadoMensaje")?.Value;
            var detalle = raiz.Element(NamespaceMensajeHacienda + "DetalleMensaje")?.Value;

            return (codigo, estado, detalle);
        }
        catch (Exception ex) when (ex is XmlException or FormatException)
        {
            return (null, null, null);
        }
    }

    /// <summary>
    /// Shape of the status-query JSON; the property names are hyphenated and must match exactly to
    /// bind.
    /// </summary>
    private sealed class RespuestaConsultaEstado
    {
        [JsonPropertyName("ind-estado")]
        public string? IndEstado { get; set; }

        [JsonPropertyName("respuesta-xml")]
        public string? RespuestaXml { get; set; }
    }

    /// <summary>
    /// Body posted to the recepcion endpoint. Every member is required, so any code that creates it
    /// must set all four.
    /// </summary>
    private sealed class CuerpoRecepcion
    {
        [JsonPropertyName("clave")]
        public required string Clave { get; init; }

        [JsonPropertyName("fecha")]
        public required string Fecha { get; init; }

        [JsonPropertyName("emisor")]
        public required IdentificacionJson Emisor { get; init; }

        [JsonPropertyName("comprobanteXml")]
        public required string ComprobanteXml { get; init; }
    }

    /// <summary>
    /// Identification of the issuer nested under emisor; the type comes from ACodigoFiscal on the
    /// configured identification type.
    /// </summary>
    private sealed class IdentificacionJson
    {
        [JsonPropertyName("tipoIdentificacion")]
        public required string TipoIdentificacion { get; init; }

        [JsonPropertyName("numeroIdentificacion")]
        public required string NumeroIdentificacion { get; init; }
    }
}
