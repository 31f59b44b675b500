/*
 * Payments start as Activo; Pago.Anular switches them to Anulado.
 */
namespace Evdero.PuntoDeVenta.Domain;

public enum EstadoPago
{
    Activo = 1,
    Anulado = 2,
}
