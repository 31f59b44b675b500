/*
 * Lines start as Activa; once Anulada, every change to the line fails.
 */
namespace Evdero.PuntoDeVenta.Domain;

public enum EstadoLinea
{
    Activa = 1,
    Anulada = 2,
}
