using Evdero.Facturacion.Application.Configuracion;
using Evdero.Facturacion.Application.Features.VerHistorialFacturas;
using Evdero.Facturacion.Application.Puertos;
using Evdero.Facturacion.Domain.Repositorios;
using Evdero.Notificaciones.Application.Features.EncolarFacturaPorCorreo;
using Evdero.Notificaciones.Application.Puertos;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Configuracion;

namespace Evdero.Adaptadores;

/// <summary>El correo de un comprobante de Facturacion, encolado en Notificaciones.</summary>
public sealed class CorreoComprobantesNotificaciones(EncolarFacturaPorCorreoHandler encolar) : ICorreoComprobantes
{
    public Task<Result> EncolarAsync(CorreoComprobante correo, CancellationToken ct) =>
        encolar.Handle(new EncolarFacturaPorCorreoCommand(correo.TenantId, correo.ComprobanteId, correo.Destinatario, null,
            correo.Asunto, correo.CuerpoHtml, correo.CuerpoTexto, correo.NombreComercialEmisor, correo.EtiquetaTipoComprobante,
            correo.FechaEmision), ct);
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
            return Result.Exitoso<DocumentosComprobante?>(null);

        var logo = await logos.ObtenerAsync(tenantId, comprobante.SucursalId, ct);
        var cfg = configuracion.Obtener<ConfiguracionFiscal>(new ContextoConfiguracion(tenantId, comprobante.SucursalId));
        var documento = pdf.Generar(new DatosPdfComprobante(DetalleComprobanteDto.Desde(comprobante), logo, cfg.TextoAutorizacionLegal));
        return Result.Exitoso<DocumentosComprobante?>(new DocumentosComprobante(documento, xml,
            await respuestas.ObtenerXmlPorComprobanteAsync(tenantId, comprobanteId, ct), logo));
    }
}
