/*
 * Flattens a ComprobanteElectronico into read-only records for display or printing. The records
 * cover emitter data, optional receiver data, the reference, the lines, payments and summary
 * totals. Desde is the mapping used by the detail view and by the PDF generator in
 * VerHistorialFacturasHandler.
 */
using Evdero.Facturacion.Domain;
using Evdero.SharedKernel;

namespace Evdero.Facturacion.Application.Features.VerHistorialFacturas;

/// <summary>El detalle de un comprobante para verlo o imprimirlo.</summary>
public sealed record DetalleComprobanteDto(
    Ulid Id,
    TipoDocumentoFiscal TipoComprobante,
    EstadoComprobante Estado,
    string? MotivoRechazo,
    string NumeroConsecutivo,
    string ClaveNumerica,
    DateTimeOffset CreadoEn,
    string EmisorNombreLegal,
    string? EmisorNombreComercial,
    IdentificacionTributaria EmisorIdentificacion,
    string EmisorCodigoActividadEconomica,
    string? EmisorTelefono,
    UbicacionFiscal EmisorUbicacion,
    string ReceptorNombre,
    IdentificacionTributaria? ReceptorIdentificacion,
    string? ReceptorCorreo,
    string? ReceptorTelefono,
    UbicacionFiscal? ReceptorUbicacion,
    InformacionReferencia? InformacionReferencia,
    IReadOnlyList<LineaComprobanteDto> Lineas,
    IReadOnlyList<PagoComprobanteDto> DesglosePago,
    decimal TotalVenta,
    decimal TotalDescuentos,
    decimal TotalVentaNeta,
    decimal TotalImpuestoIva,
    decimal MontoServicio10,
    decimal TotalComprobante)
{
    /// <summary>
    /// A document without a receiver shows the name "Cliente Contado" and null for every other
    /// receiver field. Lines are sorted by NumeroLinea while payments keep their stored order. The
    /// totals are copied from the summary, not recomputed from the lines.
    /// </summary>
    public static DetalleComprobanteDto Desde(ComprobanteElectronico c) => new(
        c.Id, c.TipoComprobante, c.Estado, c.MotivoRechazo, c.NumeroConsecutivo.Valor, c.ClaveNumerica.Valor, c.CreadoEn,
        c.Emisor.NombreLegal, c.Emisor.NombreComercial, c.Emisor.Identificacion, c.Emisor.CodigoActividadEconomica,
        c.Emisor.Telefono, c.Emisor.Ubicacion,
        c.Receptor?.NombreLegal ?? "Cliente Contado", c.Receptor?.Identificacion, c.Receptor?.CorreoElectronico,
        c.Receptor?.Telefono, c.Receptor?.Ubicacion, c.InformacionReferencia,
        [.. c.Lineas.OrderBy(l => l.NumeroLinea).Select(l => new LineaComprobanteDto(
            l.NumeroLinea, l.CodigoCabys, l.Detalle, l.Cantidad, l.UnidadMedida, l.PrecioUnitario, l.MontoTotal,
            l.MontoDescuento, l.SubTotal, l.TasaIva, l.MontoImpuestoIva, l.MontoServicio10, l.MontoTotalLinea))],
        [.. c.MediosPago.Select(m => new PagoComprobanteDto(m.Medio, m.Monto))],
        c.Resumen.TotalVenta, c.Resumen.TotalDescuentos, c.Resumen.TotalVentaNeta, c.Resumen.TotalImpuestoIva,
        c.Resumen.MontoServicio10, c.Resumen.TotalComprobante);
}

/// <summary>Una línea del detalle del comprobante.</summary>
public sealed record LineaComprobanteDto(
    int NumeroLinea,
    string CodigoCabys,
    string Detalle,
    decimal Cantidad,
    string UnidadMedida,
    Dinero PrecioUnitario,
    Dinero MontoTotal,
    Dinero MontoDescuento,
    Dinero SubTotal,
    decimal TasaIva,
    Dinero MontoImpuestoIva,
    Dinero MontoServicio10,
    Dinero MontoTotalLinea);

/// <summary>Un medio de pago del comprobante.</summary>
public sealed record PagoComprobanteDto(MedioPagoFacturacion Medio, Dinero Monto);
