using Evdero.Facturacion.Domain;
using Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.NotaDebito;

namespace Evdero.Facturacion.Infrastructure.XmlFiscal;

/// <summary>
/// Convierte el agregado de dominio (<see cref="ComprobanteElectronico"/>) en el
/// objeto raiz de serializacion XML v4.4.
/// </summary>
public static partial class MapeadorXmlFiscal
{
    /// <summary>
    /// Construye un <see cref="NotaDebitoElectronica"/> XML v4.4 a partir de una
    /// Nota de Debito del dominio.
    ///
    /// Lanza <see cref="NotSupportedException"/> si el comprobante no es una Nota de Debito.
    ///
    /// <paramref name="cedulaProveedorSistemas"/> es la identificación del proveedor de
    /// sistemas que emite la nota. Es obligatorio (sin default).
    ///
    /// No realiza firma ni volcado a disco — es un paso de mapping puro.
    /// </summary>
    public static NotaDebitoElectronica MapearNotaDebito(
        ComprobanteElectronico comprobante,
        string cedulaProveedorSistemas,
        string? numeroRegistroLey8707 = null,
        string? descripcionMedioPagoOtros = null)
    {
        // Checked first so no partial note is built for another document type.
        if (comprobante.TipoComprobante != TipoDocumentoFiscal.NotaDebito)
        {
            throw new NotSupportedException(
                $"MapearNotaDebito solo acepta TipoComprobante.NotaDebito, recibió {comprobante.TipoComprobante}.");
        }

        // FechaEmision is converted to the host's local time zone, so the emitted time depends on
        // the server's zone setting. CondicionVenta is fixed to Item01 for every note, whatever
        // the domain holds.
        var nota = new NotaDebitoElectronica
        {
            Clave = comprobante.ClaveNumerica.Valor,
            ProveedorSistemas = cedulaProveedorSistemas,
            CodigoActividadEmisor = comprobante.Emisor.CodigoActividadEconomica,
            CodigoActividadReceptor = ActividadReceptorParaElXml(comprobante.Receptor),
            NumeroConsecutivo = comprobante.NumeroConsecutivo.Valor,
            FechaEmision = comprobante.CreadoEn.LocalDateTime,
            Emisor = MapearEmisor<EmisorType, IdentificacionType, IdentificacionTypeTipo, UbicacionType>(
                comprobante.Emisor),
            Receptor = comprobante.Receptor is { } receptor
                ? MapearReceptor<ReceptorType, IdentificacionType, IdentificacionTypeTipo, UbicacionType>(
                    receptor)
                : null,
            CondicionVenta = NotaDebitoElectronicaCondicionVenta.Item01,
            ResumenFactura = MapearResumenFactura<
                NotaDebitoElectronicaResumenFactura,
                CodigoMonedaType,
                CodigoMonedaTypeCodigoMoneda>(
                comprobante.Resumen,
                comprobante.TipoCambio),
        };

        // Registro fiscal de la Ley N°8707: se informa solo cuando se recibe un
        // número y alguna línea del comprobante grava alcohol.
        if (!string.IsNullOrWhiteSpace(numeroRegistroLey8707)
            && CalculadoraTotalesFiscales.ContieneLineaDeAlcohol(comprobante.Lineas))
        {
            // Emisor is always set in the initializer above, so this assignment cannot hit a null.
            nota.Emisor.Registrofiscal8707 = numeroRegistroLey8707;
        }

        foreach (var linea in comprobante.Lineas)
        {
            nota.DetalleServicio.Add(MapearLineaNota<
                NotaDebitoElectronicaDetalleServicioLineaDetalle,
                UnidadMedidaType,
                DescuentoType,
                CodigoDescuentoType,
                ImpuestoType,
                CodigoImpuestoType,
                CodigoTarifaIvaType>(
                linea));
        }

        // The tax breakdown is recomputed from the lines rather than read from Resumen, so it
        // follows the same lines mapped above.
        var desglose = CalculadoraTotalesFiscales.CalcularDesgloseImpuesto(comprobante.Lineas);
        foreach (var linea in desglose)
        {
            nota.ResumenFactura.TotalDesgloseImpuesto.Add(MapearDesgloseImpuesto<
                NotaDebitoElectronicaResumenFacturaTotalDesgloseImpuesto,
                CodigoImpuestoType,
                CodigoTarifaIvaType>(
                linea));
        }

        foreach (var medio in comprobante.MediosPago)
        {
            nota.ResumenFactura.MedioPago.Add(MapearMedioPago<
                NotaDebitoElectronicaResumenFacturaMedioPago,
                NotaDebitoElectronicaResumenFacturaMedioPagoTipoMedioPago>(
                medio,
                descripcionMedioPagoOtros));
        }

        // El cargo de servicio (10 %) va en el bloque OtrosCargos del encabezado
        // y se suma en TotalOtrosCargos del resumen.
        var otrosCargosServicio10 = MapearOtrosCargosServicio10<
            OtrosCargosType,
            OtrosCargosTypeTipoDocumentoOc>(
            comprobante.Resumen.MontoServicio10);
        // A null result means there is no service charge to report, so both the OtrosCargos block
        // and its total are left out.
        if (otrosCargosServicio10 is not null)
        {
            nota.OtrosCargos.Add(otrosCargosServicio10);
            nota.ResumenFactura.TotalOtrosCargos = comprobante.Resumen.MontoServicio10;
            // XmlSerializer writes TotalOtrosCargos only when this flag is true; without it the
            // total is dropped even though the OtrosCargos line was added.
            nota.ResumenFactura.TotalOtrosCargosSpecified = true;
        }

        // Exactly one reference block is added, taken from the domain's InformacionReferencia.
        nota.InformacionReferencia.Add(MapearInformacionReferencia<
            NotaDebitoElectronicaInformacionReferencia,
            TipoDocReferenciaType,
            CodigoReferenciaType>(
            comprobante.InformacionReferencia));

        return nota;
    }
}
