/*
 * Builds one detail-line object of a caller-chosen generic type from a domain LineaComprobante.
 * Because the target types are known only as type parameters, properties are set through dynamic.
 * The line gets amounts copied from the domain line, an optional discount entry, one IVA tax entry
 * and one entry per additional tax, with codes converted to the target enums by ParseXmlEnum.
 */
using System;
using System.Linq;
using Evdero.Facturacion.Domain;

namespace Evdero.Facturacion.Infrastructure.XmlFiscal;

public static partial class MapeadorXmlFiscal
{
    static TLineaDetalle MapearLineaNota<TLineaDetalle, TUnidadMedida, TDescuento, TCodigoDescuento, TImpuesto, TCodigoImpuesto, TCodigoTarifaIva>(
        LineaComprobante linea
    )
        where TLineaDetalle : new()
        where TUnidadMedida : struct, Enum
        where TDescuento : new()
        where TCodigoDescuento : struct, Enum
        where TImpuesto : new()
        where TCodigoImpuesto : struct, Enum
        where TCodigoTarifaIva : struct, Enum
    {
        // Dynamic binding lets one body fill any target line type, but every property name used
        // below must exist on it or binding fails at run time.
        dynamic d = new TLineaDetalle();
        d.NumeroLinea = (ushort)linea.NumeroLinea;
        d.CodigoCabys = linea.CodigoCabys;
        d.Cantidad = linea.Cantidad;
        d.UnidadMedida = ParseXmlEnum<TUnidadMedida>(linea.UnidadMedida);
        d.Detalle = linea.Detalle;
        d.PrecioUnitario = linea.PrecioUnitario.Monto;
        d.MontoTotal = linea.MontoTotal.Monto;
        d.SubTotal = linea.SubTotal.Monto;
        // The taxable base reuses the subtotal.
        d.BaseImponible = linea.SubTotal.Monto;
        d.ImpuestoAsumidoEmisorFabrica = 0m;
        d.ImpuestoAsumidoEmisorFabricaSpecified = true;
        // Net tax is IVA plus every additional tax, so IVA 13 with additional taxes 2 and 1 gives
        // 16; with no additional taxes the sum adds 0.
        d.ImpuestoNeto = linea.MontoImpuestoIva.Monto
            + linea.ImpuestosAdicionales.Sum(i => i.Monto.Monto);
        d.MontoTotalLinea = linea.MontoTotalLinea.Monto;

        // A discount entry is added only when the discount is strictly positive.
        if (linea.MontoDescuento.Monto > 0m)
        {
            dynamic descuento = new TDescuento();
            descuento.MontoDescuento = linea.MontoDescuento.Monto;
            descuento.CodigoDescuento = ParseXmlEnum<TCodigoDescuento>(CodigoFiscalDescuentoOtros);
            descuento.CodigoDescuentoOtro = linea.NaturalezaDescuento;
            descuento.NaturalezaDescuento = linea.NaturalezaDescuento;
            d.Descuento.Add(descuento);
        }

        // The IVA entry is added even when its amount is zero.
        dynamic impuestoIva = new TImpuesto();
        impuestoIva.Codigo = ParseXmlEnum<TCodigoImpuesto>("01");
        impuestoIva.CodigoTarifaIva = ParseXmlEnum<TCodigoTarifaIva>(linea.CodigoTarifaIva.ACodigoFiscal());
        impuestoIva.CodigoTarifaIvaSpecified = true;
        impuestoIva.Tarifa = linea.TasaIva;
        impuestoIva.TarifaSpecified = true;
        impuestoIva.Monto = linea.MontoImpuestoIva.Monto;
        d.Impuesto.Add(impuestoIva);

        // Additional-tax entries carry only a code and an amount.
        foreach (var impuestoAdicional in linea.ImpuestosAdicionales)
        {
            dynamic impuesto = new TImpuesto();
            impuesto.Codigo = ParseXmlEnum<TCodigoImpuesto>(impuestoAdicional.Codigo.ACodigoFiscal());
            impuesto.Monto = impuestoAdicional.Monto.Monto;
            d.Impuesto.Add(impuesto);
        }

        return (TLineaDetalle)d;
    }
}
