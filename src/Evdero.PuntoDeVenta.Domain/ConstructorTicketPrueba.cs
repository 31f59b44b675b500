using System.Globalization;

namespace Evdero.PuntoDeVenta.Domain;

/// <summary>
///     Arma el ticket del comprobante de prueba con el reloj inyectado para que
///     sus bytes se puedan probar sin depender de la hora actual.
/// </summary>
public static class ConstructorTicketPrueba
{
    /// <summary>
    /// The instant is converted to the machine's local time zone, so the printed hour depends on
    /// where this runs, not on the offset passed.
    /// </summary>
    public static byte[] Construir(int columnasPapel, DateTimeOffset ahora)
    {
        // Same reset as any ticket, so the test shows the configured code page's accented
        // characters.
        return new ConstructorComandosEscPos()
            .Inicializar()
            .Alinear(Alineacion.Centro).NegritaOn()
            .Texto("PRUEBA DE IMPRESIÓN").SaltoLinea()
            .NegritaOff()
            .LineaSeparadora('-', columnasPapel)
            .Alinear(Alineacion.Izquierda)
            .Texto("Fecha: " + ahora.ToLocalTime().ToString(
                    "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture))
            .SaltoLinea().SaltoLinea()
            .Alinear(Alineacion.Centro)
            .Texto("Si puede leer esto,").SaltoLinea()
            .Texto("la impresora está bien conectada.").SaltoLinea().SaltoLinea()
            .Texto("Este tiquete no genera factura").SaltoLinea()
            .Texto("ni afecta la numeración.").SaltoLinea()
            .LineaSeparadora('-', columnasPapel)
            .CortarPapel()
            .Construir();
    }
}
