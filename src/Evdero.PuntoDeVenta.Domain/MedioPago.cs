/*
 * Means by which a Pago was collected; each payment stores one.
 */
namespace Evdero.PuntoDeVenta.Domain;

public enum MedioPago
{
    Efectivo = 1,
    Tarjeta = 2,
    SinpeMovil = 3,
    Cheque = 4,
    TransferenciaDeposito = 5,
    RecaudadoTerceros = 6,
    PlataformasDigitales = 7,
    Otros = 8,
}
