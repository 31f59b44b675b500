/*
 * Holds the read-side query records and handlers for the session tenant's documents: a filtered
 * listing, detail, PDF, signed XML and Hacienda response XML. Detail and PDF share Buscar, which
 * checks the session and loads the document by tenant and id. The two XML downloads check the
 * session themselves and read bytes straight from their repositories. Every handler needs only a
 * tenant in the session, not a branch or till.
 */
using Evdero.Facturacion.Application.Configuracion;
using Evdero.Facturacion.Application.Puertos;
using Evdero.Facturacion.Domain;
using Evdero.Facturacion.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Configuracion;
using Evdero.SharedKernel.Sesion;

namespace Evdero.Facturacion.Application.Features.VerHistorialFacturas;

/// <summary>El historial de comprobantes del tenant, del más reciente al más antiguo, con sus filtros.</summary>
public sealed record VerHistorialFacturasQuery(
    DateOnly? Desde = null,
    DateOnly? Hasta = null,
    MedioPagoFacturacion? MedioPago = null,
    string? Texto = null,
    int Limite = 100);

/// <summary>El detalle de un comprobante.</summary>
public sealed record VerComprobanteQuery(Ulid ComprobanteId);

/// <summary>La representación en PDF de un comprobante.</summary>
public sealed record GenerarPdfComprobanteQuery(Ulid ComprobanteId);

/// <summary>El XML firmado de un comprobante.</summary>
public sealed record DescargarXmlFirmadoQuery(Ulid ComprobanteId);

/// <summary>El XML de la respuesta de Hacienda a un comprobante.</summary>
public sealed record DescargarRespuestaHaciendaQuery(Ulid ComprobanteId);

public sealed class VerHistorialFacturasHandler(IComprobanteElectronicoRepository comprobantes, IContextoSesion sesion)
{
    public async Task<Result<IReadOnlyList<ComprobanteResumenDto>>> Handle(VerHistorialFacturasQuery query, CancellationToken ct)
    {
        if (!sesion.HaySesionActiva || sesion.TenantId is not { } tenant)
            return Result.Fallido<IReadOnlyList<ComprobanteResumenDto>>("FACTURACION.SIN_SESION", "No hay una sesión activa.");
        // The limit is clamped to 1–500: 0 becomes 1, 1000 becomes 500, and the default stays 100;
        // date, payment and text filters pass through unchanged.
        var filtro = new FiltroListadoComprobantes(query.Desde, query.Hasta, query.MedioPago, query.Texto, Math.Clamp(query.Limite, 1, 500));
        return Result.Exitoso(await comprobantes.ListarAsync(tenant, filtro, ct));
    }
}

public sealed class VerComprobanteHandler(IComprobanteElectronicoRepository comprobantes, IContextoSesion sesion)
{
    public async Task<Result<DetalleComprobanteDto>> Handle(VerComprobanteQuery query, CancellationToken ct)
    {
        var comprobante = await Buscar(comprobantes, sesion, query.ComprobanteId, ct);
        return comprobante.EsFallido
            ? Result.Fallido<DetalleComprobanteDto>(comprobante.Error!)
            : Result.Exitoso(DetalleComprobanteDto.Desde(comprobante.Valor));
    }

    /// <summary>
    /// Shared lookup for detail and PDF: no session gives SIN_SESION, and an id not found for this
    /// tenant gives COMPROBANTE_NO_ENCONTRADO.
    /// </summary>
    internal static async Task<Result<ComprobanteElectronico>> Buscar(
        IComprobanteElectronicoRepository comprobantes, IContextoSesion sesion, Ulid id, CancellationToken ct)
    {
        if (!sesion.HaySesionActiva || sesion.TenantId is not { } tenant)
            return Result.Fallido<ComprobanteElectronico>("FACTURACION.SIN_SESION", "No hay una sesión activa.");
        return await comprobantes.ObtenerPorIdAsync(tenant, id, ct) is { } comprobante
            ? Result.Exitoso(comprobante)
            : Result.Fallido<ComprobanteElectronico>("FACTURACION.COMPROBANTE_NO_ENCONTRADO", "El comprobante no existe.");
    }
}

public sealed class GenerarPdfComprobanteHandler(
    IComprobanteElectronicoRepository comprobantes,
    IGeneradorPdfComprobante pdf,
    ILogoSucursal logos,
    IProveedorConfiguracion configuracion,
    IContextoSesion sesion)
{
    public async Task<Result<byte[]>> Handle(GenerarPdfComprobanteQuery query, CancellationToken ct)
    {
        var comprobante = await VerComprobanteHandler.Buscar(comprobantes, sesion, query.ComprobanteId, ct);
        if (comprobante.EsFallido)
            return Result.Fallido<byte[]>(comprobante.Error!);
        var c = comprobante.Valor;
        // Configuration and logo are looked up with the document's own tenant and branch, not the
        // session's branch.
        var cfg = configuracion.Obtener<ConfiguracionFiscal>(new ContextoConfiguracion(c.TenantId, c.SucursalId));
        // The logo can be null, and it is passed on as is to the PDF data.
        var logo = await logos.ObtenerAsync(c.TenantId, c.SucursalId, ct);
        // The legal authorization text comes from the fiscal configuration; the PDF bytes are
        // returned without further checks.
        return Result.Exitoso(pdf.Generar(new DatosPdfComprobante(DetalleComprobanteDto.Desde(c), logo, cfg.TextoAutorizacionLegal)));
    }
}

public sealed class DescargarXmlFirmadoHandler(IXmlComprobanteFirmadoRepository xmls, IContextoSesion sesion)
{
    public async Task<Result<byte[]>> Handle(DescargarXmlFirmadoQuery query, CancellationToken ct)
    {
        if (!sesion.HaySesionActiva || sesion.TenantId is not { } tenant)
            return Result.Fallido<byte[]>("FACTURACION.SIN_SESION", "No hay una sesión activa.");
        // A missing XML means the document has no signed XML yet, reported as XML_NO_FIRMADO.
        return await xmls.ObtenerXmlPorComprobanteAsync(tenant, query.ComprobanteId, ct) is { } xml
            ? Result.Exitoso(xml)
            : Result.Fallido<byte[]>("FACTURACION.XML_NO_FIRMADO", "El comprobante no tiene XML firmado.");
    }
}

public sealed class DescargarRespuestaHaciendaHandler(IRespuestaHaciendaRepository respuestas, IContextoSesion sesion)
{
    public async Task<Result<byte[]>> Handle(DescargarRespuestaHaciendaQuery query, CancellationToken ct)
    {
        if (!sesion.HaySesionActiva || sesion.TenantId is not { } tenant)
            return Result.Fallido<byte[]>("FACTURACION.SIN_SESION", "No hay una sesión activa.");
        // A missing response is reported as Hacienda not having answered yet, not as a missing
        // document.
        return await respuestas.ObtenerXmlPorComprobanteAsync(tenant, query.ComprobanteId, ct) is { } xml
            ? Result.Exitoso(xml)
            : Result.Fallido<byte[]>("FACTURACION.SIN_RESPUESTA_HACIENDA", "Hacienda todavía no ha respondido sobre este comprobante.");
    }
}
