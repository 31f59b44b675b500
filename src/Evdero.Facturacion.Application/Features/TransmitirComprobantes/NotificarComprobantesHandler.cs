/*
 * Runs two background passes that queue emails for the session tenant's documents, with shared
 * helpers that build each email. The accepted pass takes up to Lote accepted documents whose
 * notification is pending, queues one email each and marks it queued. The deadline pass computes a
 * cutoff from the configured hours and marks each overdue unresolved document. It then queues an
 * "in validation" email and reverts the mark if queuing fails. Both passes return processed and
 * failed counts, and a missing session yields zeros rather than an error.
 */
using Evdero.Facturacion.Application.Configuracion;
using Evdero.Facturacion.Application.Puertos;
using Evdero.Facturacion.Domain;
using Evdero.Facturacion.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Configuracion;
using Evdero.SharedKernel.Sesion;

namespace Evdero.Facturacion.Application.Features.TransmitirComprobantes;

/// <summary>Trabajo de correo: encola, una sola vez, el correo de cada comprobante aceptado a su receptor.</summary>
public sealed class NotificarComprobantesAceptadosHandler(
    IComprobanteElectronicoRepository comprobantes,
    ICorreoComprobantes correos,
    IContextoSesion sesion)
{
    public async Task<Result<PasadaFiscalDto>> Handle(CancellationToken ct)
    {
        // No session is treated as an empty pass, not a failure.
        if (!sesion.HaySesionActiva || sesion.TenantId is not { } tenant)
            return Result.Exitoso(new PasadaFiscalDto(0, 0));

        int encolados = 0, fallidos = 0;
        // Uses the same batch size as the sending pass, 20 per run.
        foreach (var comprobante in await comprobantes.ListarAceptadosConNotificacionPendienteAsync(tenant, EnviarComprobantesPendientesHandler.Lote, ct))
        {
            var encolado = await correos.EncolarAsync(CorreosComprobante.Correo(comprobante,
                $"{CorreosComprobante.Etiqueta(comprobante.TipoComprobante)} {comprobante.NumeroConsecutivo.Valor} de {comprobante.Emisor.NombreLegal}",
                "Adjuntamos su comprobante electrónico, aceptado por el Ministerio de Hacienda."), ct);
            // A queuing failure leaves the document unmarked, so the next pass lists it again.
            if (encolado.EsFallido)
            {
                fallidos++;
                continue;
            }

            // Marking and saving happen per document right after queuing, so a later failure in
            // the loop does not cause this one to be emailed twice.
            comprobante.MarcarNotificacionEncolada();
            await comprobantes.GuardarCambiosAsync(ct);
            encolados++;
        }

        return Result.Exitoso(new PasadaFiscalDto(encolados, fallidos));
    }
}

/// <summary>
/// Trabajo del plazo (Artículo 11): cuando Hacienda no ha respondido a tiempo, encola una sola vez el correo del
/// comprobante al receptor con el aviso de que sigue en validación.
/// </summary>
public sealed class AvisarPlazoVencidoHandler(
    IComprobanteElectronicoRepository comprobantes,
    ICorreoComprobantes correos,
    IProveedorConfiguracion configuracion,
    IContextoSesion sesion,
    TimeProvider reloj)
{
    public async Task<Result<PasadaFiscalDto>> Handle(CancellationToken ct)
    {
        if (!sesion.HaySesionActiva || sesion.TenantId is not { } tenant)
            return Result.Exitoso(new PasadaFiscalDto(0, 0));

        var cfg = configuracion.Obtener<ConfiguracionFiscal>(new ContextoConfiguracion(tenant, sesion.SucursalId));
        // The cutoff is now minus the configured hours; with 3 hours and a current time of 15:00
        // UTC, documents still unresolved from before 12:00 are listed.
        var corte = reloj.GetUtcNow().AddHours(-cfg.HorasPlazoValidacion);
        int avisados = 0, fallidos = 0;
        foreach (var comprobante in await comprobantes.ListarSinResolverConPlazoVencidoAsync(tenant, corte, EnviarComprobantesPendientesHandler.Lote, ct))
        {
            // If the domain refuses the mark, the document is skipped and no email is sent.
            if (comprobante.MarcarPlazoValidacionVencido().EsFallido)
                continue;

            var encolado = await correos.EncolarAsync(CorreosComprobante.Correo(comprobante,
                $"{CorreosComprobante.Etiqueta(comprobante.TipoComprobante)} {comprobante.NumeroConsecutivo.Valor} de {comprobante.Emisor.NombreLegal} (en validación)",
                "Adjuntamos su comprobante electrónico. El Ministerio de Hacienda no lo ha validado dentro del plazo; " +
                "conforme al Artículo 11 se le entrega mientras tanto y se considera emitido."), ct);
            if (encolado.EsFallido)
            {
                // Undoing the mark keeps the document eligible for the next pass, since nothing is
                // saved on this path.
                comprobante.RevertirAperturaPorPlazoVencido();
                fallidos++;
                continue;
            }

            comprobante.MarcarNotificacionEncolada();
            await comprobantes.GuardarCambiosAsync(ct);
            avisados++;
        }

        return Result.Exitoso(new PasadaFiscalDto(avisados, fallidos));
    }
}

internal static class CorreosComprobante
{
    /// <summary>
    /// Spanish labels for the four known types; any other type falls back to its enum name.
    /// </summary>
    public static string Etiqueta(TipoDocumentoFiscal tipo) => tipo switch
    {
        TipoDocumentoFiscal.Factura => "Factura Electrónica",
        TipoDocumentoFiscal.Tiquete => "Tiquete Electrónico",
        TipoDocumentoFiscal.NotaCredito => "Nota de Crédito Electrónica",
        TipoDocumentoFiscal.NotaDebito => "Nota de Débito Electrónica",
        _ => tipo.ToString(),
    };

    /// <summary>
    /// Builds matching plain-text and HTML bodies with the message, label, number, key and total
    /// (two decimals), HTML-encoding the message. The sender name is the commercial name when
    /// present, otherwise the legal name.
    /// </summary>
    public static CorreoComprobante Correo(ComprobanteElectronico c, string asunto, string mensaje)
    {
        var texto = $"{mensaje}\n\n{Etiqueta(c.TipoComprobante)} {c.NumeroConsecutivo.Valor}\nClave: {c.ClaveNumerica.Valor}\nTotal: {c.Resumen.TotalComprobante:N2}";
        var html = $"<p>{System.Net.WebUtility.HtmlEncode(mensaje)}</p><p>{Etiqueta(c.TipoComprobante)} {c.NumeroConsecutivo.Valor}<br>" +
            $"Clave: {c.ClaveNumerica.Valor}<br>Total: {c.Resumen.TotalComprobante:N2}</p>";
        return new CorreoComprobante(c.TenantId, c.Id, c.Receptor!.CorreoElectronico!, asunto, html, texto,
            c.Emisor.NombreComercial ?? c.Emisor.NombreLegal, Etiqueta(c.TipoComprobante), c.CreadoEn);
    }
}
