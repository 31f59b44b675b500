/*
 * Builds a generated invoice-summary object from a ResumenFiscal, fixing the currency to CRC and
 * copying or adding up the service and goods totals. Properties are set through dynamic, so any
 * TResumenFactura with matching member names works.
 */
using Evdero.Facturacion.Application;
using Evdero.Facturacion.Domain;

namespace Evdero.Facturacion.Infrastructure.XmlFiscal;

public static partial class MapeadorXmlFiscal
{
    private static TResumenFactura MapearResumenFactura<TResumenFactura, TCodigoMoneda, TCodigoMonedaTipo>(
        ResumenFiscal resumen,
        decimal? tipoCambio)
        where TResumenFactura : new()
        where TCodigoMoneda : new()
        where TCodigoMonedaTipo : struct, Enum
    {
        // With dynamic, member names are bound at run time, so a generic type lacking any of these
        // properties throws only when this line runs.
        dynamic moneda = new TCodigoMoneda();
        moneda.CodigoMoneda = ParseXmlEnum<TCodigoMonedaTipo>("CRC");
        // A null exchange rate becomes 1.
        moneda.TipoCambio = tipoCambio ?? 1m;

        dynamic instance = new TResumenFactura();
        instance.CodigoTipoMoneda = moneda;
        instance.TotalServGravados = resumen.Servicios.Gravado;
        instance.TotalServGravadosSpecified = true;
        instance.TotalServExentos = resumen.Servicios.Exento;
        instance.TotalServExentosSpecified = true;
        instance.TotalServNoSujeto = resumen.Servicios.NoSujeto;
        instance.TotalServNoSujetoSpecified = true;
        instance.TotalMercanciasGravadas = resumen.Mercancias.Gravado;
        instance.TotalMercanciasGravadasSpecified = true;
        instance.TotalMercanciasExentas = resumen.Mercancias.Exento;
        instance.TotalMercanciasExentasSpecified = true;
        instance.TotalMercNoSujeta = resumen.Mercancias.NoSujeto;
        instance.TotalMercNoSujetaSpecified = true;
        // Combined totals add goods and services, e.g. gravado 100 plus 50 gives 150.
        instance.TotalGravado = resumen.Mercancias.Gravado + resumen.Servicios.Gravado;
        instance.TotalGravadoSpecified = true;
        instance.TotalExento = resumen.Mercancias.Exento + resumen.Servicios.Exento;
        instance.TotalExentoSpecified = true;
        instance.TotalNoSujeto = resumen.Mercancias.NoSujeto + resumen.Servicios.NoSujeto;
        instance.TotalNoSujetoSpecified = true;
        // TotalVenta, TotalVentaNeta and TotalComprobante get no Specified flag here.
        instance.TotalVenta = resumen.TotalVenta;
        instance.TotalDescuentos = resumen.TotalDescuentos;
        instance.TotalDescuentosSpecified = true;
        instance.TotalVentaNeta = resumen.TotalVentaNeta;
        // IVA 13 plus additional taxes 2 gives 15.
        instance.TotalImpuesto = resumen.TotalImpuestoIva + resumen.TotalImpuestosAdicionales;
        instance.TotalImpuestoSpecified = true;
        instance.TotalComprobante = resumen.TotalComprobante;

        // The object was created as TResumenFactura, so the cast always succeeds.
        return (TResumenFactura)instance;
    }
}
