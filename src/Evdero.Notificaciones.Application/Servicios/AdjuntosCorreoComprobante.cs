/*
 * Builds the attachment list for a receipt email from the notification and its fetched documents.
 * File names come from NombresArchivoComprobante.Componer, using the receipt label, the trade name
 * and the issue date. The PDF and the signed XML are always added first, in that order. The
 * Hacienda response and the logo are added only when the message bodies refer to them, so a body
 * that never mentions them gets no extra files.
 */
using System.Net.Mime;

using Evdero.Notificaciones.Application.Puertos;
using Evdero.Notificaciones.Domain;
using Evdero.SharedKernel.Correo;

namespace Evdero.Notificaciones.Application.Servicios;

/// <summary>
/// Arma los adjuntos de un correo de comprobante: PDF y XML firmado siempre; la respuesta
/// de Hacienda si el cuerpo de texto la menciona; y el logo del negocio como imagen inline
/// si el cuerpo HTML lo referencia.
/// </summary>
public static class AdjuntosCorreoComprobante
{
    /// <summary>
    /// Label used when the notification's receipt-type label is null, empty or whitespace.
    /// </summary>
    private const string EtiquetaDeReserva = "Comprobante";

    public static IReadOnlyList<AdjuntoCorreo> Armar(
        NotificacionSaliente notificacion,
        DocumentosComprobante documentos)
    {
        ArgumentNullException.ThrowIfNull(notificacion);
        ArgumentNullException.ThrowIfNull(documentos);

        var etiqueta = string.IsNullOrWhiteSpace(notificacion.EtiquetaTipoComprobante)
            ? EtiquetaDeReserva : notificacion.EtiquetaTipoComprobante;
        var nombreComercial = notificacion.NombreComercialEmisor ?? string.Empty;
        // When no issue date is stored, the notification's creation time is used, so the file
        // names always carry a date.
        var fechaEmision = notificacion.FechaEmisionComprobante ?? notificacion.CreadoEn;
        var (nombrePdf, nombreXmlFirmado, nombreXmlRespuesta) = NombresArchivoComprobante.Componer(
            etiqueta, nombreComercial, fechaEmision);

        var adjuntos = new List<AdjuntoCorreo>
        {
            new(nombrePdf, MediaTypeNames.Application.Pdf, documentos.Pdf),
            new(nombreXmlFirmado, MediaTypeNames.Application.Xml, documentos.XmlFirmado)
        };

        // Requires the response document to exist and the plain-text body to contain its exact
        // file name, compared case-sensitively; a notification with no text body never gets this
        // attachment.
        if (documentos.XmlRespuestaHacienda is not null
            && notificacion.CuerpoTexto is { } cuerpoTexto
            && cuerpoTexto.Contains(nombreXmlRespuesta, StringComparison.Ordinal))
        {
            adjuntos.Add(new AdjuntoCorreo(
                nombreXmlRespuesta, MediaTypeNames.Application.Xml, documentos.XmlRespuestaHacienda));
        }

        // The logo is added only when the HTML references this content id; the inline disposition
        // and the "logo-negocio" id tie the image to that reference. If TipoMime returns no type
        // for the logo bytes, the logo is left out.
        if (documentos.LogoNegocio is not null
            && notificacion.CuerpoHtml.Contains("cid:logo-negocio", StringComparison.Ordinal))
        {
            var tipoMime = LogoCorreoComprobante.TipoMime(documentos.LogoNegocio);
            if (tipoMime is not null)
            {
                adjuntos.Add(new AdjuntoCorreo(
                    LogoCorreoComprobante.NombreArchivo(tipoMime),
                    tipoMime,
                    documentos.LogoNegocio,
                    DisposicionAdjunto.Inline,
                    "logo-negocio"));
            }
        }

        return adjuntos;
    }
}
