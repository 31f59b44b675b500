/*
 * Horizontal alignment of a ticket line; the preview maps ESC a parameters 1 and 2 to these
 * values.
 */
namespace Evdero.PuntoDeVenta.Domain;

public enum Alineacion
{
    Izquierda = 0,
    Centro = 1,
    Derecha = 2,
}
