/*
 * States an account can be in; numbering starts at one.
 */
namespace Evdero.PuntoDeVenta.Domain;

public enum EstadoCuenta
{
    Abierta = 1,
    Cerrada = 2,
    Anulada = 3,
}
