/*
 * Sends one tenant's batch of pending outgoing emails. Handle reads the tenant's outgoing-mail
 * settings and asks the repository for the notifications due at the current time. For each one it
 * claims it, fetches its receipt documents, builds the attachments and the message, sends it and
 * records the outcome on the notification. Every path that changes a notification ends with
 * GuardarCambiosAsync, so each email's state is saved before the next one is tried. Any error
 * other than cancellation is recorded on that notification, and the loop moves on.
 */
using System.Text.RegularExpressions;

using Evdero.Notificaciones.Application.Configuracion;
using Evdero.Notificaciones.Application.Puertos;
using Evdero.Notificaciones.Application.Servicios;
using Evdero.Notificaciones.Domain.Repositorios;

using Evdero.SharedKernel;
using Evdero.SharedKernel.Configuracion;

namespace Evdero.Notificaciones.Application.Features.ProcesarColaNotificaciones;

/// <summary>
/// Despacha por tenant la cola de correos pendientes. Por cada notificación reclamada
/// obtiene los documentos, compone el mensaje y lo envía; el reintento lo decide el
/// reclamo por <c>ProximoReintento</c>. Un fallo por correo no detiene la cola.
/// </summary>
public sealed class ProcesarColaNotificacionesHandler
{
    /// <summary>
    /// Removes everything between angle brackets to build a plain-text body when none is stored,
    /// e.g. "&lt;p&gt;Total: &lt;b&gt;100&lt;/b&gt;&lt;/p&gt;" becomes "Total: 100"; entities such
    /// as &amp;amp; are left as they are.
    /// </summary>
    private static readonly Regex EtiquetasHtml = new("<[^>]+>", RegexOptions.Compiled);

    private readonly INotificacionSalienteRepository _notificaciones;
    private readonly IProveedorDocumentosComprobante _proveedorDocumentos;
    private readonly IEnviadorCorreo _enviadorCorreo;
    private readonly TimeProvider _reloj;
    private readonly IProveedorConfiguracion _configuracion;

    public ProcesarColaNotificacionesHandler(
        INotificacionSalienteRepository notificaciones,
        IProveedorDocumentosComprobante proveedorDocumentos,
        IEnviadorCorreo enviadorCorreo,
        TimeProvider reloj,
        IProveedorConfiguracion configuracion)
    {
        _notificaciones = notificaciones;
        _proveedorDocumentos = proveedorDocumentos;
        _enviadorCorreo = enviadorCorreo;
        _reloj = reloj;
        _configuracion = configuracion;
    }

    public async Task Handle(ProcesarColaNotificacionesCommand comando, CancellationToken ct)
    {
        // Settings are resolved per tenant, so the batch size and backoff limits can differ
        // between tenants.
        var configuracion = _configuracion.Obtener<ConfiguracionCorreoSaliente>(
            new ContextoConfiguracion(comando.TenantId));

        // The configured seconds become TimeSpans, e.g. a base of 30 and a maximum of 3600 pass 30
        // s and 1 h; the repository also gets the current UTC time, and TamanoLoteCola is passed
        // as the batch size.
        var pendientes = await _notificaciones.ListarPendientesDeEnvioAsync(
            comando.TenantId,
            _reloj.GetUtcNow(),
            TimeSpan.FromSeconds(configuracion.BackoffBaseSegundos),
            TimeSpan.FromSeconds(configuracion.BackoffMaximoSegundos),
            configuracion.TamanoLoteCola,
            ct);

        foreach (var notificacion in pendientes)
        {
            try
            {
                // The claim must happen before any sending; when it fails, the notification is
                // skipped and nothing is saved for it.
                var tomada = notificacion.MarcarEnviando();
                if (tomada.EsFallido)
                {
                    continue; // condición de carrera: otro ciclo la reclamó primero.
                }

                // Without a receipt id there are no documents to attach, so the attempt is
                // recorded as failed and saved instead of sending an email without them.
                if (notificacion.ComprobanteId is not { } comprobanteId)
                {
                    notificacion.RegistrarIntentoFallido(
                        "La notificación no tiene un comprobante asociado.");
                    await _notificaciones.GuardarCambiosAsync(ct);
                    continue;
                }

                // When the lookup fails, the provider's error message is kept in the recorded
                // failed attempt.
                var documentos = await _proveedorDocumentos.ObtenerAsync(
                    comando.TenantId, comprobanteId, ct);

                if (documentos.EsFallido)
                {
                    notificacion.RegistrarIntentoFallido(
                        $"No se pudieron obtener los documentos: {documentos.Error.Mensaje}");
                    await _notificaciones.GuardarCambiosAsync(ct);
                    continue;
                }

                var adjuntos = AdjuntosCorreoComprobante.Armar(notificacion, documentos.Valor);
                // The sender name falls back to an empty string, and the text body falls back to
                // the HTML with its tags stripped.
                var mensaje = new MensajeCorreo(
                    notificacion.NombreComercialEmisor ?? string.Empty,
                    notificacion.Destinatario,
                    notificacion.DestinatarioCopia,
                    notificacion.DestinatarioCopia,
                    notificacion.Asunto,
                    notificacion.CuerpoHtml,
                    notificacion.CuerpoTexto ?? EtiquetasHtml.Replace(notificacion.CuerpoHtml, string.Empty),
                    adjuntos);

                var resultado = await _enviadorCorreo.EnviarAsync(comando.TenantId, mensaje, ct);

                // Only the rejection code marks the notification as rejected; any other error is
                // recorded as a failed attempt.
                if (resultado.EsExitoso)
                {
                    notificacion.MarcarEnviado();
                }
                else if (resultado.Error.Codigo == "NOTIFICACIONES.CORREO_RECHAZADO")
                {
                    notificacion.MarcarRechazado(resultado.Error.Mensaje);
                }
                else
                {
                    notificacion.RegistrarIntentoFallido(resultado.Error.Mensaje);
                }

                // Saving once per notification keeps its outcome persisted even if a later
                // notification in the batch fails.
                await _notificaciones.GuardarCambiosAsync(ct);
            }
            catch (OperationCanceledException)
            {
                // Cancellation is rethrown rather than recorded, so it ends the batch and does not
                // count as a failed attempt.
                throw;
            }
            catch (Exception ex)
            {
                // The message of any other exception, from fetching, sending or an earlier save,
                // becomes the failure reason; if this save itself throws, the exception leaves
                // Handle and the rest of the batch is not processed.
                notificacion.RegistrarIntentoFallido($"Excepción no esperada: {ex.Message}");
                await _notificaciones.GuardarCambiosAsync(ct);
            }
        }
    }
}
