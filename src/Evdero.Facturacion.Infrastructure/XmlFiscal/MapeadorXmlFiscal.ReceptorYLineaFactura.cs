/*
 * Maps domain receiver and invoice-line objects onto the generated XML serialization types for the
 * fiscal document. MapearReceptor is generic and fills any receptor class whose members share the
 * same names, delegating identification and location to sibling mappers. MapearLineaFactura copies
 * line amounts, then appends an optional discount and the tax entries, putting the IVA entry ahead
 * of any additional taxes.
 */
using Evdero.Facturacion.Domain;
using System.Xml.Serialization;
using Generado = Evdero.Facturacion.Infrastructure.XmlFiscal.Generado;

namespace Evdero.Facturacion.Infrastructure.XmlFiscal;

public static partial class MapeadorXmlFiscal
{
    private static TReceptor MapearReceptor<
            TReceptor,
            TIdentificacion,
            TIdentificacionTipo,
            TUbicacion>(Receptor receptor)
        where TReceptor : new()
        where TIdentificacion : new()
        where TIdentificacionTipo : struct, Enum
        where TUbicacion : new()
    {
        // Through dynamic, member names and assignment types are checked only at run time, so a
        // TReceptor without one of these members fails when called, not when compiled.
        dynamic r = new TReceptor();
        r.Nombre = receptor.NombreLegal;
        // A null identification or location leaves the member at its default instead of calling
        // the sub-mapper.
        r.Identificacion = receptor.Identificacion is null
            ? default
            : MapearIdentificacion<TIdentificacion, TIdentificacionTipo>(receptor.Identificacion);
        r.Ubicacion = receptor.Ubicacion is null
            ? default
            : MapearUbicacion<TUbicacion>(receptor.Ubicacion);
        r.CorreoElectronico = receptor.CorreoElectronico;
        r.Telefono = null;
        return (TReceptor)r;
    }

    private static Generado.Factura.FacturaElectronicaDetalleServicioLineaDetalle MapearLineaFactura(
        LineaComprobante linea)
    {
        // BaseImponible reuses SubTotal; ImpuestoNeto adds IVA to all additional taxes, so IVA 13
        // with extras 2 and 3 gives 18.
        var detalle = new Generado.Factura.FacturaElectronicaDetalleServicioLineaDetalle
        {
            NumeroLinea = (ushort)linea.NumeroLinea,
            CodigoCabys = linea.CodigoCabys,
            Cantidad = linea.Cantidad,
            UnidadMedida = ParseXmlEnum<Generado.Factura.UnidadMedidaType>(linea.UnidadMedida),
            Detalle = linea.Detalle,
            PrecioUnitario = linea.PrecioUnitario.Monto,
            MontoTotal = linea.MontoTotal.Monto,
            SubTotal = linea.SubTotal.Monto,
            BaseImponible = linea.SubTotal.Monto,
            ImpuestoAsumidoEmisorFabrica = 0m,
            ImpuestoNeto = linea.MontoImpuestoIva.Monto + linea.ImpuestosAdicionales.Sum(i => i.Monto.Monto),
            MontoTotalLinea = linea.MontoTotalLinea.Monto
        };

        // Only a strictly positive discount produces an entry; the nature text fills both
        // CodigoDescuentoOtro and NaturalezaDescuento under code Item99.
        if (linea.MontoDescuento.Monto > 0m)
        {
            detalle.Descuento.Add(new Generado.Factura.DescuentoType
            {
                MontoDescuento = linea.MontoDescuento.Monto,
                CodigoDescuento = Generado.Factura.CodigoDescuentoType.Item99,
                CodigoDescuentoOtro = linea.NaturalezaDescuento,
                NaturalezaDescuento = linea.NaturalezaDescuento
            });
        }

        // The IVA entry is always added, even with a zero amount, and its Specified flags make the
        // serializer emit the rate fields.
        detalle.Impuesto.Add(new Generado.Factura.ImpuestoType
        {
            Codigo = Generado.Factura.CodigoImpuestoType.Item01,
            CodigoTarifaIva = ParseXmlEnum<Generado.Factura.CodigoTarifaIvaType>(
                linea.CodigoTarifaIva.ACodigoFiscal()),
            CodigoTarifaIvaSpecified = true,
            Tarifa = linea.TasaIva,
            TarifaSpecified = true,
            Monto = linea.MontoImpuestoIva.Monto
        });

        // Each additional tax adds one entry carrying only its code and amount.
        foreach (var impuesto in linea.ImpuestosAdicionales)
        {
            detalle.Impuesto.Add(new Generado.Factura.ImpuestoType
            {
                Codigo = ParseXmlEnum<Generado.Factura.CodigoImpuestoType>(impuesto.Codigo.ACodigoFiscal()),
                Monto = impuesto.Monto.Monto
            });
        }

        return detalle;
    }
}
