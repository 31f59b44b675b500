/*
 * Builds the ESC/POS bytes of an account's pre-invoice ticket: an issuer header, an inverted
 * title, one detail block per account line, the account's totals and a footer, ending with a paper
 * cut. Lines and totals both come from the Cuenta, and the totals use the given service
 * percentage. Text is encoded with the default code page, and MaquetaTicket pads each row to
 * columnasPapel.
 */
using System.Globalization;
using Evdero.SharedKernel;

namespace Evdero.PuntoDeVenta.Domain;

/// <summary>
///     Arma el ticket de prefactura de una cuenta: los totales son los de la
///     cuenta, así que el impreso concuerda con lo cobrado.
/// </summary>
public static class ConstructorTicketPrefactura
{
    public static byte[] Construir(
        Cuenta cuenta,
        DatosEmisorTicket emisor,
        int columnasPapel,
        decimal porcentajeServicio)
    {
        var lineas = cuenta.ResolverLineasConCalculo().ToList();
        // The first line's currency sets the symbol for every amount; an account with no lines
        // falls back to CRC.
        var simbolo = MaquetaTicket.SimboloMoneda(
            lineas.Count > 0 ? lineas[0].Item1.PrecioBase.Moneda : Moneda.CRC);

        string Monto(decimal valor) => MaquetaTicket.Monto(valor, simbolo);

        var ticket = new ConstructorComandosEscPos().Inicializar();

        // The cédula part is never blank, so it always prints; the phone part is null when missing
        // and the Where filter drops it, leaving no dangling separator.
        ticket.Alinear(Alineacion.Centro)
            .TamanoTexto(false, true).NegritaOn()
            .Texto(emisor.Nombre).SaltoLinea()
            .NegritaOff().TamanoTexto(false, false)
            .Fuente(FuenteImpresora.B)
            .Texto(string.Join("  ·  ",
                new[]
                {
                    "Céd. " + emisor.Cedula,
                    Telefono(emisor),
                }.Where(p => !string.IsNullOrWhiteSpace(p))))
            .SaltoLinea();

        if (!string.IsNullOrWhiteSpace(emisor.Direccion))
            ticket.Texto(emisor.Direccion.Trim()).SaltoLinea();

        ticket.Fuente(FuenteImpresora.A).SaltoLinea();

        // Each size, inversion and font change is undone right after its text, so later rows print
        // in normal font A.
        ticket.TamanoTexto(false, true).InvertidoOn()
            .Texto(MaquetaTicket.Centrar("PREFACTURA", columnasPapel)).SaltoLinea()
            .InvertidoOff().TamanoTexto(false, false)
            .Fuente(FuenteImpresora.B)
            .Texto("Detalle de su consumo").SaltoLinea()
            .Fuente(FuenteImpresora.A).SaltoLinea()
            .Alinear(Alineacion.Izquierda);

        ticket.LineaSeparadora('-', columnasPapel)
            .NegritaOn()
            .Texto(MaquetaTicket.FilaDetalle(
                "CANT", "DESCRIPCIÓN", "IMPORTE", columnasPapel)).SaltoLinea()
            .NegritaOff()
            .LineaSeparadora('-', columnasPapel);

        foreach (var (linea, _) in lineas)
        {
            // With "0.##" invariant, 2 prints as "2" and 1.5 as "1.5", never with a comma.
            var cantidad = linea.Cantidad.ToString(
                "0.##", CultureInfo.InvariantCulture);
            // The amount is quantity times base price before discount and taxes, e.g. 2 × 1500
            // prints 3000; discounts and taxes appear only in the totals block.
            foreach (var fila in MaquetaTicket.FilasDeDetalle(
                         cantidad,
                         linea.NombreProducto,
                         Monto(linea.Cantidad * linea.PrecioBase.Monto),
                         columnasPapel))
            {
                ticket.Texto(fila).SaltoLinea();
            }
        }

        // Los totales salen de la cuenta para no reimplementar el cálculo aquí.
        var totales = cuenta.CalcularTotales(porcentajeServicio);

        ticket.LineaSeparadora('-', columnasPapel)
            .Texto(MaquetaTicket.FilaTotal(
                    "Subtotal", Monto(totales.SubTotalNeto), columnasPapel))
            .SaltoLinea()
            .Texto(MaquetaTicket.FilaTotal(
                "IVA", Monto(totales.SumaIva), columnasPapel)).SaltoLinea()
            .Texto(MaquetaTicket.FilaTotal(
                "Servicio " + porcentajeServicio.ToString(
                    "0.##", CultureInfo.InvariantCulture) + "%",
                Monto(totales.SumaServicio), columnasPapel)).SaltoLinea()
            .Texto(MaquetaTicket.FilaTotal(
                "Descuento", Monto(totales.SumaDescuentos), columnasPapel))
            .SaltoLinea()
            .SaltoLinea();

        // The padding spaces keep the double-height total away from the paper edges.
        ticket.TamanoTexto(false, true).NegritaOn()
            .Texto(MaquetaTicket.IzquierdaDerecha(
                "  TOTAL A PAGAR", Monto(totales.GranTotal) + "  ", columnasPapel))
            .SaltoLinea()
            .NegritaOff().TamanoTexto(false, false).SaltoLinea();

        ticket.LineaSeparadora('-', columnasPapel)
            .Alinear(Alineacion.Centro)
            .Fuente(FuenteImpresora.B)
            .Texto("Al pagar recibe su factura.").SaltoLinea()
            .Texto("Puede pedirla a su nombre.").SaltoLinea()
            .Fuente(FuenteImpresora.A)
            .Alinear(Alineacion.Izquierda)
            .CortarPapel();

        // Returns a fresh array of everything appended since Inicializar.
        return ticket.Construir();
    }

    private static string? Telefono(DatosEmisorTicket emisor) =>
        string.IsNullOrWhiteSpace(emisor.Telefono)
            ? null
            : "Tel. " + emisor.Telefono;
}
