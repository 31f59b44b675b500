/*
 * Converts a domain credit-note voucher into the generated XML credit-note object for
 * serialization. MapearNotaCredito rejects other voucher types, fills the header and summary, then
 * appends detail lines, the tax breakdown, payment methods, an optional 10% service charge and one
 * reference entry. The generic helpers set properties on generated XML classes through dynamic, so
 * they accept any type with matching property names, and a name mismatch fails only at run time.
 */
using Evdero.Facturacion.Domain;
using Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.NotaCredito;

namespace Evdero.Facturacion.Infrastructure.XmlFiscal;

public static partial class MapeadorXmlFiscal
{
    /// <summary>
    /// When the breakdown has a VAT rate, the tax code is the fixed "01" and the rate code is set
    /// too. Otherwise the additional-tax code is used, so one of the two must be present, or
    /// `!.Value` throws InvalidOperationException.
    /// </summary>
    private static TDesglose MapearDesgloseImpuesto<TDesglose, TCodigoImpuesto, TCodigoTarifaIva>(DesgloseImpuesto desglose)
        where TDesglose : new()
        where TCodigoImpuesto : struct, Enum
        where TCodigoTarifaIva : struct, Enum
    {
        TDesglose xml = new();
        ((dynamic)xml).TotalMontoImpuesto = desglose.TotalImpuesto;

        if (desglose.CodigoTarifaIva is { } codigoTarifaIva)
        {
            ((dynamic)xml).Codigo = ParseXmlEnum<TCodigoImpuesto>("01");
            ((dynamic)xml).CodigoTarifaIva = ParseXmlEnum<TCodigoTarifaIva>(codigoTarifaIva.ACodigoFiscal());
            ((dynamic)xml).CodigoTarifaIvaSpecified = true;
        }
        else
        {
            ((dynamic)xml).Codigo = ParseXmlEnum<TCodigoImpuesto>(desglose.CodigoImpuestoAdicional!.Value.ACodigoFiscal());
        }

        return (TDesglose)(dynamic)xml;
    }

    private static TMedioPago MapearMedioPago<TMedioPago, TTipoMedioPago>(MedioPagoComprobante medioPago,
        string? descripcionOtros)
        where TMedioPago : new()
        where TTipoMedioPago : struct, Enum
    {
        string codigoFiscal = medioPago.Medio.ACodigoFiscal();
        TMedioPago xml = new();
        ((dynamic)xml).TipoMedioPago = ParseXmlEnum<TTipoMedioPago>(codigoFiscal);
        ((dynamic)xml).TipoMedioPagoSpecified = true;
        ((dynamic)xml).TotalMedioPago = medioPago.Monto.Monto;
        ((dynamic)xml).TotalMedioPagoSpecified = true;

        // The free-text description is written only for the "other" payment method, and it may
        // still be null if the caller passed none.
        if (codigoFiscal == CodigoFiscalMedioPagoOtros)
        {
            ((dynamic)xml).MedioPagoOtros = descripcionOtros;
        }

        return (TMedioPago)(dynamic)xml;
    }

    private static TOtrosCargos? MapearOtrosCargosServicio10<TOtrosCargos, TTipoDocumentoOc>(decimal montoServicio10)
        where TOtrosCargos : class, new()
        where TTipoDocumentoOc : struct, Enum
    {
        // A zero or negative service amount returns null, so the caller adds no OtrosCargos entry
        // and leaves TotalOtrosCargos unspecified.
        if (montoServicio10 <= decimal.Zero)
        {
            return null;
        }

        // The document-type code for the 10% service tax, parsed into whichever generated enum
        // TTipoDocumentoOc is.
        const string tipoDocImpuestoServicio10 = "06";
        TOtrosCargos xml = new();
        ((dynamic)xml).TipoDocumentoOc = ParseXmlEnum<TTipoDocumentoOc>(tipoDocImpuestoServicio10);
        ((dynamic)xml).Detalle = "Impuesto de servicio 10%";
        ((dynamic)xml).MontoCargo = montoServicio10;
        return (TOtrosCargos)(dynamic)xml;
    }

    public static NotaCreditoElectronica MapearNotaCredito(ComprobanteElectronico comprobante,
        string cedulaProveedorSistemas,
        string? numeroRegistroLey8707 = null,
        string? descripcionMedioPagoOtros = null)
    {
        // Only credit notes pass, because the fields and enums below belong to the credit-note
        // schema.
        if (comprobante.TipoComprobante != TipoDocumentoFiscal.NotaCredito)
        {
            throw new NotSupportedException(
                $"MapearNotaCredito solo acepta TipoComprobante.NotaCredito, recibió {comprobante.TipoComprobante}.");
        }

        NotaCreditoElectronica notaCredito = new()
        {
            Clave = comprobante.ClaveNumerica.Valor,
            ProveedorSistemas = cedulaProveedorSistemas,
            CodigoActividadEmisor = comprobante.Emisor.CodigoActividadEconomica,
            CodigoActividadReceptor = ActividadReceptorParaElXml(comprobante.Receptor),
            NumeroConsecutivo = comprobante.NumeroConsecutivo.Valor,
            FechaEmision = comprobante.CreadoEn.LocalDateTime,
            Emisor = MapearEmisor<
                EmisorType, IdentificacionType, IdentificacionTypeTipo, UbicacionType>(comprobante.Emisor),
            Receptor = comprobante.Receptor is { } r ? MapearReceptor<
                ReceptorType, IdentificacionType, IdentificacionTypeTipo, UbicacionType>(r) : null,
            CondicionVenta = NotaCreditoElectronicaCondicionVenta.Item01,
            ResumenFactura = MapearResumenFactura<
                NotaCreditoElectronicaResumenFactura, CodigoMonedaType, CodigoMonedaTypeCodigoMoneda>(comprobante
                .Resumen, comprobante.TipoCambio),
        };

        // The 8707 registration number goes on the issuer only when it is given and at least one
        // line is alcohol.
        if (!string.IsNullOrWhiteSpace(numeroRegistroLey8707) &&
            CalculadoraTotalesFiscales.ContieneLineaDeAlcohol(comprobante.Lineas))
        {
            notaCredito.Emisor.Registrofiscal8707 = numeroRegistroLey8707;
        }

        foreach (LineaComprobante linea in comprobante.Lineas)
        {
            notaCredito.DetalleServicio.Add(MapearLineaNota<
                NotaCreditoElectronicaDetalleServicioLineaDetalle,
                UnidadMedidaType,
                DescuentoType,
                CodigoDescuentoType,
                ImpuestoType,
                CodigoImpuestoType, CodigoTarifaIvaType>(linea));
        }

        // Adds one summary breakdown entry for each item the calculator returns for these lines.
        foreach (DesgloseImpuesto desglose in CalculadoraTotalesFiscales.CalcularDesgloseImpuesto(comprobante.Lineas))
        {
            notaCredito.ResumenFactura.TotalDesgloseImpuesto.Add(MapearDesgloseImpuesto<
                NotaCreditoElectronicaResumenFacturaTotalDesgloseImpuesto,
                CodigoImpuestoType,
                CodigoTarifaIvaType>(desglose));
        }

        foreach (MedioPagoComprobante medioPago in comprobante.MediosPago)
        {
            notaCredito.ResumenFactura.MedioPago.Add(MapearMedioPago<
                NotaCreditoElectronicaResumenFacturaMedioPago,
                NotaCreditoElectronicaResumenFacturaMedioPagoTipoMedioPago>(medioPago, descripcionMedioPagoOtros));
        }

        OtrosCargosType? otrosCargosType = MapearOtrosCargosServicio10<
            OtrosCargosType, OtrosCargosTypeTipoDocumentoOc>(comprobante.Resumen.MontoServicio10);

        if (otrosCargosType is not null)
        {
            notaCredito.OtrosCargos.Add(otrosCargosType);
            // The summary total equals the single service charge added above, since it is the only
            // other charge mapped here.
            notaCredito.ResumenFactura.TotalOtrosCargos = comprobante.Resumen.MontoServicio10;
            notaCredito.ResumenFactura.TotalOtrosCargosSpecified = true;
        }

        // Exactly one reference entry is added, built from the voucher's reference information.
        notaCredito.InformacionReferencia.Add(MapearInformacionReferencia<
            NotaCreditoElectronicaInformacionReferencia,
            TipoDocReferenciaType, CodigoReferenciaType>(comprobante.InformacionReferencia));

        return notaCredito;
    }
}
