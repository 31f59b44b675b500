using System.Net.Http.Json;
using ByteAether.Ulid;
using Evdero.Notificaciones.Application.Puertos;
using Evdero.SharedKernel;
using Microsoft.Extensions.Logging;

namespace Evdero.Notificaciones.Infrastructure.Correo;

/// <summary>
/// Envía el correo de facturación pasando por el relay central, autenticado con el token de la
/// terminal vinculada al tenant. Si el relay no se puede contactar, el envío devuelve un fallo
/// para que pueda reintentarse más tarde.
/// </summary>
public sealed partial class EnviadorCorreoRelayEvdero(
    HttpClient http,
    IProveedorTokenTenant tokens,
    ILogger<EnviadorCorreoRelayEvdero> log) : IEnviadorCorreo
{
    private readonly HttpClient _http = http;
    private readonly IProveedorTokenTenant _tokens = tokens;
    private readonly ILogger<EnviadorCorreoRelayEvdero> _log = log;

    public async Task<Result> EnviarAsync(Ulid tenantId, MensajeCorreo mensaje, CancellationToken ct)
    {
        // A null or empty token means the terminal is not linked, and the relay is never called.
        var token = await _tokens.ObtenerAsync(tenantId, ct);
        if (string.IsNullOrEmpty(token))
        {
            return Result.Fallido(
                "NOTIFICACIONES.TERMINAL_NO_VINCULADA",
                "Esta terminal no está vinculada a una cuenta de EVDERO, así que no puede enviar correo.");
        }

        // The relative path needs BaseAddress set on the HttpClient. JsonContent uses web
        // defaults, so NombreRemitente is sent as "nombreRemitente".
        var solicitud = new HttpRequestMessage(HttpMethod.Post, "/correo/factura")
        {
            Content = JsonContent.Create(new
            {
                tenantId = tenantId.ToString(),
                mensaje.NombreRemitente,
                mensaje.Destinatario,
                mensaje.ResponderA,
                mensaje.DestinatarioCopiaOculta,
                mensaje.Asunto,
                mensaje.CuerpoHtml,
                mensaje.CuerpoTexto,
                Adjuntos = mensaje.Adjuntos.Select(a => new
                {
                    a.NombreArchivo,
                    a.TipoMime,
                    ContenidoBase64 = Convert.ToBase64String(a.Contenido),

                    // "inline" para las imágenes intercaladas en el HTML (se refieren por cid:<ContentId>).
                    Disposicion = a.Disposicion
                        == DisposicionAdjunto.Inline ? "inline" : "attachment",
                    a.ContentId,
                }),
            }),
        };
        // The token goes on this request only, not on the client's default headers, so tenants
        // that share the HttpClient do not mix tokens.
        solicitud.Headers.Authorization =
            new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token);

        HttpResponseMessage respuesta;
        try
        {
            respuesta = await _http.SendAsync(solicitud, ct);
        }
        catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException)
        {
            // La cancelación pedida por quien llama se propaga; cualquier otro fallo de transporte
            // se informa como relay inalcanzable.
            if (ex is TaskCanceledException && ct.IsCancellationRequested)
            {
                throw;
            }

            // A timeout arrives as TaskCanceledException while ct is not cancelled, so it lands
            // here as an unreachable relay.
            LogRelayInalcanzable(_log, ex, tenantId);
            return Result.Fallido("NOTIFICACIONES.RELAY_INALCANZABLE", "No hay conexión con el servicio de correo.");
        }

        if (respuesta.IsSuccessStatusCode)
        {
            return Result.Exitoso();
        }

        // Only 400 and 413 count as a definitive rejection. Any other status, including 401 and
        // 5xx, returns ENVIO_FALLIDO.
        var rechazada = respuesta.StatusCode
            is System.Net.HttpStatusCode.BadRequest
            or System.Net.HttpStatusCode.RequestEntityTooLarge;
        return Result.Fallido(
            rechazada ? "NOTIFICACIONES.CORREO_RECHAZADO" : "NOTIFICACIONES.ENVIO_FALLIDO",
            $"El servicio de correo respondió {(int)respuesta.StatusCode}.");
    }

    [LoggerMessage(Level = LogLevel.Warning, Message = "No se pudo contactar al relay para enviar un correo del tenant {TenantId}")]
    private static partial void LogRelayInalcanzable(ILogger logger, Exception ex, Ulid tenantId);
}
