namespace Evdero.Notificaciones.Application.Puertos;

/// <summary>
/// Forma en que un adjunto acompaña al mensaje de correo.
/// </summary>
public enum DisposicionAdjunto
{
    /// <summary>
    /// EnviadorCorreoRelayEvdero sends Inline as "inline" and every other value as "attachment".
    /// </summary>
    Adjunto = 0,
    /// <summary>
    /// Needs a ContentId that matches the cid: reference in the HTML.
    /// </summary>
    Inline = 1,
}

/// <summary>
/// Archivo que acompaña al correo. Un adjunto <see cref="DisposicionAdjunto.Inline"/> se refiere desde el HTML
/// por <c>cid:&lt;ContentId&gt;</c>.
/// </summary>
public sealed record AdjuntoCorreo(
    string NombreArchivo,
    string TipoMime,
    byte[] Contenido,
    DisposicionAdjunto Disposicion = DisposicionAdjunto.Adjunto,
    string? ContentId = null);

/// <summary>
/// Correo listo para el transporte.
/// </summary>
public sealed record MensajeCorreo(
    string NombreRemitente,
    string Destinatario,
    string? ResponderA,
    string? DestinatarioCopiaOculta,
    string Asunto,
    string CuerpoHtml,
    string CuerpoTexto,
    IReadOnlyList<AdjuntoCorreo> Adjuntos);

/// <summary>
/// Documentos de un comprobante emitido que viajan en su correo: el PDF, el XML firmado, la respuesta de Hacienda
/// (si ya llegó) y el logo del negocio (si tiene).
/// </summary>
public sealed record DocumentosComprobante(
    byte[] Pdf,
    byte[] XmlFirmado,
    byte[]? XmlRespuestaHacienda,
    byte[]? LogoNegocio);
