/*
 * Builds the generated TiqueteElectronico XML object from a domain ComprobanteElectronico that
 * must be of type Tiquete. MapearTiquete sets the header, then hands the emisor, receptor,
 * resumen, tax breakdown and payment methods to generic helpers of this partial class, which take
 * the tiquete's generated types as type arguments. It then adds one detail per domain line through
 * MapearLineaTiquete. MapearInformacionReferencia fills a reference through dynamic, so one body
 * serves any generated reference type with matching property names.
 */
using Evdero.Facturacion.Domain;
using Evdero.Facturacion.Infrastructure.XmlFiscal.Generado.Tiquete;
using DomainComprobante = Evdero.Facturacion.Domain.ComprobanteElectronico;
using LineaDominio = Evdero.Facturacion.Domain.LineaComprobante;
using DesgloseImpuesto = Evdero.Facturacion.Domain.DesgloseImpuesto;
using LineaImpuestoAdicional = Evdero.Facturacion.Domain.ImpuestoAdicionalLinea;

namespace Evdero.Facturacion.Infrastructure.XmlFiscal;

public static partial class MapeadorXmlFiscal
{
    public static TiqueteElectronico MapearTiquete(
        DomainComprobante comprobante,
        string cedulaProveedorSistemas,
        string? numeroRegistroLey8707 = null,
        string? descripcionMedioPagoOtros = null)
    {
        // Any other document type throws before any XML object is created, so no partial tiquete
        // is ever returned.
        if (comprobante.TipoComprobante != Domain.TipoDocumentoFiscal.Tiquete)
        {
            throw new NotSupportedException(
                $"MapearTiquete solo acepta TipoComprobante.Tiquete, recibió {comprobante.TipoComprobante}.");
        }

        // CondicionVenta is fixed to Item01 whatever the domain holds, and FechaEmision uses
        // LocalDateTime, converting the stored offset to the local time zone of the machine that
        // runs this.
        var tiquete = new TiqueteElectronico
        {
            Clave = comprobante.ClaveNumerica.Valor,
            ProveedorSistemas = cedulaProveedorSistemas,
            CodigoActividadEmisor = comprobante.Emisor.CodigoActividadEconomica,
            NumeroConsecutivo = comprobante.NumeroConsecutivo.Valor,
            FechaEmision = comprobante.CreadoEn.LocalDateTime,
            Emisor = MapearEmisor<EmisorType, IdentificacionType,
                IdentificacionTypeTipo, UbicacionType>(comprobante.Emisor),
            Receptor = comprobante.Receptor is null
                ? null
                : MapearReceptor<ReceptorType, IdentificacionType,
                    IdentificacionTypeTipo, UbicacionType>(comprobante.Receptor),
            CondicionVenta = TiqueteElectronicoCondicionVenta.Item01,
            ResumenFactura = MapearResumenFactura<
                TiqueteElectronicoResumenFactura,
                CodigoMonedaType, CodigoMonedaTypeCodigoMoneda>(
                    comprobante.Resumen, comprobante.TipoCambio)
        };

        // The 8707 registration number is written only when it is non-blank and at least one line
        // is alcohol; otherwise the emisor keeps whatever MapearEmisor produced.
        if (!string.IsNullOrWhiteSpace(numeroRegistroLey8707)
            && Domain.CalculadoraTotalesFiscales
                .ContieneLineaDeAlcohol(comprobante.Lineas))
        {
            tiquete.Emisor!.Registrofiscal8707 = numeroRegistroLey8707;
        }

        foreach (var linea in comprobante.Lineas)
        {
            tiquete.DetalleServicio.Add(MapearLineaTiquete(linea));
        }

        // The tax breakdown is recomputed from the lines rather than read from the resumen, so it
        // always matches the line taxes mapped above.
        foreach (var linea in Domain.CalculadoraTotalesFiscales
            .CalcularDesgloseImpuesto(comprobante.Lineas))
        {
            tiquete.ResumenFactura.TotalDesgloseImpuesto.Add(
                MapearDesgloseImpuesto<
                    TiqueteElectronicoResumenFacturaTotalDesgloseImpuesto,
                    CodigoImpuestoType, CodigoTarifaIvaType>(linea));
        }

        foreach (var medio in comprobante.MediosPago)
        {
            tiquete.ResumenFactura.MedioPago.Add(
                MapearMedioPago<
                    TiqueteElectronicoResumenFacturaMedioPago,
                    TiqueteElectronicoResumenFacturaMedioPagoTipoMedioPago>(
                    medio, descripcionMedioPagoOtros));
        }

        // When the 10% service charge yields a cargo, its amount also becomes TotalOtrosCargos,
        // and the Specified flag makes XmlSerializer emit that total.
        var otrosCargos = MapearOtrosCargosServicio10<OtrosCargosType,
            OtrosCargosTypeTipoDocumentoOc>(comprobante.Resumen.MontoServicio10);
        if (otrosCargos is not null)
        {
            tiquete.OtrosCargos.Add(otrosCargos);
            tiquete.ResumenFactura.TotalOtrosCargos =
                comprobante.Resumen.MontoServicio10;
            tiquete.ResumenFactura.TotalOtrosCargosSpecified = true;
        }

        return tiquete;
    }

    private static TiqueteElectronicoDetalleServicioLineaDetalle MapearLineaTiquete(
        LineaDominio linea)
    {
        // BaseImponible reuses SubTotal. ImpuestoNeto adds IVA and every additional tax, so IVA 13
        // plus one additional tax of 2 gives 15. ImpuestoAsumidoEmisorFabrica is always zero.
        var detalle = new TiqueteElectronicoDetalleServicioLineaDetalle
        {
            NumeroLinea = (ushort)linea.NumeroLinea,
            CodigoCabys = linea.CodigoCabys,
            Cantidad = linea.Cantidad,
            UnidadMedida = ParseXmlEnum<UnidadMedidaType>(linea.UnidadMedida),
            Detalle = linea.Detalle,
            PrecioUnitario = linea.PrecioUnitario.Monto,
            MontoTotal = linea.MontoTotal.Monto,
            SubTotal = linea.SubTotal.Monto,
            BaseImponible = linea.SubTotal.Monto,
            ImpuestoAsumidoEmisorFabrica = 0m,
            ImpuestoNeto = linea.MontoImpuestoIva.Monto
                + linea.ImpuestosAdicionales.Sum(i => i.Monto.Monto),
            MontoTotalLinea = linea.MontoTotalLinea.Monto
        };

        // A discount entry is added only for an amount above zero. It uses code 99, and the
        // domain's NaturalezaDescuento fills both the "otro" text and the naturaleza field.
        if (linea.MontoDescuento.Monto > 0)
        {
            detalle.Descuento.Add(new DescuentoType
            {
                MontoDescuento = linea.MontoDescuento.Monto,
                CodigoDescuento = CodigoDescuentoType.Item99,
                CodigoDescuentoOtro = linea.NaturalezaDescuento,
                NaturalezaDescuento = linea.NaturalezaDescuento
            });
        }

        // The IVA entry is always added and comes first, even when its amount is zero. The
        // additional taxes follow it with only a code and an amount, and no rate.
        detalle.Impuesto.Add(new ImpuestoType
        {
            Codigo = CodigoImpuestoType.Item01,
            CodigoTarifaIva = ParseXmlEnum<CodigoTarifaIvaType>(
                linea.CodigoTarifaIva.ACodigoFiscal()),
            CodigoTarifaIvaSpecified = true,
            Tarifa = linea.TasaIva,
            TarifaSpecified = true,
            Monto = linea.MontoImpuestoIva.Monto
        });

        foreach (var adicional in linea.ImpuestosAdicionales)
        {
            detalle.Impuesto.Add(new ImpuestoType
            {
                Codigo = ParseXmlEnum<CodigoImpuestoType>(
                    adicional.Codigo.ACodigoFiscal()),
                Monto = adicional.Monto.Monto
            });
        }

        return detalle;
    }

    private static TReferencia MapearInformacionReferencia<
        TReferencia, TTipoDocIR, TCodigo>(
        Domain.InformacionReferencia referencia)
        where TReferencia : new()
        where TTipoDocIR : struct, Enum
        where TCodigo : struct, Enum
    {
        // Property names are bound at run time, so a TReferencia without any of these members
        // throws at the assignment, not at compile time.
        dynamic r = new TReferencia();
        r.TipoDocIr = ParseXmlEnum<TTipoDocIR>(
            referencia.TipoDocIR.ACodigoFiscal());
        r.TipoDocRefOtro = referencia.TipoDocRefOtro;
        r.Numero = referencia.Numero;
        r.FechaEmisionIr = referencia.FechaEmisionIR.LocalDateTime;
        r.Codigo = ParseXmlEnum<TCodigo>(referencia.Codigo.ACodigoFiscal());
        // Setting CodigoSpecified is what makes XmlSerializer write Codigo. Without it the parsed
        // value would be left out of the XML.
        r.CodigoSpecified = true;
        r.CodigoReferenciaOtro = referencia.CodigoReferenciaOtro;
        r.Razon = referencia.Razon;
        return (TReferencia)r;
    }
}
