using Evdero.Facturacion.Application.Configuracion;
using Evdero.Facturacion.Application.Features.VerHistorialFacturas;
using Evdero.Facturacion.Application.Puertos;
using Evdero.Facturacion.Domain.Repositorios;
using Evdero.Notificaciones.Application.Features.EncolarFacturaPorCorreo;
using Evdero.Notificaciones.Application.Puertos;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Configuracion;
using Evdero.SharedKernel.Correo;

namespace Evdero.Adaptadores;

/// <summary>
/// El correo de un comprobante de Facturacion, encolado en Notificaciones, con copia al correo del emisor. El HTML lleva
/// el logo de la sucursal (<c>cid:logo-negocio</c>) si tiene uno que se pueda intercalar, y el texto nombra los archivos
/// adjuntos, la respuesta de Hacienda entre ellos si ya llego: asi <c>AdjuntosCorreoComprobante</c> los adjunta.
/// </summary>
public sealed class CorreoComprobantesNotificaciones(
    EncolarFacturaPorCorreoHandler encolar,
    IComprobanteElectronicoRepository comprobantes,
    IRespuestaHaciendaRepository respuestas,
    ILogoSucursal logos) : ICorreoComprobantes
{
    public async Task<Result> EncolarAsync(CorreoComprobante correo, CancellationToken ct)
    {
        var comprobante = await comprobantes.ObtenerPorIdAsync(correo.TenantId, correo.ComprobanteId, ct);
        var logo = await logos.ObtenerAsync(correo.TenantId, comprobante.SucursalId, ct);
        var html = logo is not null && LogoCorreoComprobante.TipoMime(logo) is not null
            ? $"<p><img src=\"{LogoCorreoComprobante.ReferenciaHtml}\" alt=\"\"></p>{correo.CuerpoHtml}"
            : correo.CuerpoHtml;
        var (pdf, xml, respuesta) = NombresArchivoComprobante.Componer(
            correo.EtiquetaTipoComprobante, correo.NombreComercialEmisor ?? string.Empty, correo.FechaEmision);
        var conRespuesta = await respuestas.ObtenerXmlPorComprobanteAsync(correo.TenantId, correo.ComprobanteId, ct) is not null;
        var texto = $"{correo.CuerpoTexto}\n\nAdjuntos: {pdf}, {xml}{(conRespuesta ? $", {respuesta}" : "")}";

        return await encolar.Handle(new EncolarFacturaPorCorreoCommand(correo.TenantId, correo.ComprobanteId, correo.Destinatario,
            comprobante.Emisor.CorreoElectronico, correo.Asunto, html, texto, correo.NombreComercialEmisor,
            correo.EtiquetaTipoComprobante, correo.FechaEmision), ct);
    }
}

/// <summary>Los documentos que viajan en el correo de un comprobante: su PDF, su XML firmado y la respuesta de Hacienda.</summary>
public sealed class DocumentosComprobanteFacturacion(
    IComprobanteElectronicoRepository comprobantes,
    IXmlComprobanteFirmadoRepository xmls,
    IRespuestaHaciendaRepository respuestas,
    IGeneradorPdfComprobante pdf,
    ILogoSucursal logos,
    IProveedorConfiguracion configuracion) : IProveedorDocumentosComprobante
{
    public async Task<Result<DocumentosComprobante?>> ObtenerAsync(Ulid tenantId, Ulid comprobanteId, CancellationToken ct)
    {
        var comprobante = await comprobantes.ObtenerPorIdAsync(tenantId, comprobanteId, ct);
        var xml = comprobante is null ? null : await xmls.ObtenerXmlPorComprobanteAsync(tenantId, comprobanteId, ct);
        if (comprobante is null || xml is null)
            return Result.Fallido<DocumentosComprobante?>("NOTIFICACIONES.SIN_DOCUMENTOS", "El comprobante no existe o no tiene XML firmado.");

        var logo = await logos.ObtenerAsync(tenantId, comprobante.SucursalId, ct);
        var cfg = configuracion.Obtener<ConfiguracionFiscal>(new ContextoConfiguracion(tenantId, comprobante.SucursalId));
        var documento = pdf.Generar(new DatosPdfComprobante(DetalleComprobanteDto.Desde(comprobante), logo, cfg.TextoAutorizacionLegal));
        return Result.Exitoso<DocumentosComprobante?>(new DocumentosComprobante(documento, xml,
            await respuestas.ObtenerXmlPorComprobanteAsync(tenantId, comprobanteId, ct), logo));
    }
}
