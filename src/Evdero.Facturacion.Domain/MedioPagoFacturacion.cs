namespace Evdero.Facturacion.Domain;

/// <summary>
/// Medio de pago del comprobante. Es un dato independiente de la condición de venta:
/// un comprobante de contado puede declarar el medio efectivo, tarjeta o SINPE Móvil.
/// </summary>
public enum MedioPagoFacturacion
{
    /// <summary>
    /// Leading zeros have no effect in C#, so 01 is stored as 1 and any two-digit text must be
    /// formatted.
    /// </summary>
    Efectivo = 01,
    Tarjeta = 02,
    SinpeMovil = 03,
    Cheque = 04,
    TransferenciaDeposito = 05,
    RecaudadoTerceros = 06,
    PlataformasDigitales = 07,
    Otros = 08,
}
