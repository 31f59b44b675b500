/*
 * Maps each payment method enum member to a fixed two-character code string.
 */
namespace Evdero.Facturacion.Domain;

public static class MedioPagoFacturacionExtensiones
{
    /// <summary>
    /// Any value outside the listed members, such as an unchecked integer cast, throws
    /// ArgumentOutOfRangeException instead of returning a code.
    /// </summary>
    public static string ACodigoFiscal(this MedioPagoFacturacion medio) => medio switch
    {
        MedioPagoFacturacion.Efectivo => "01",
        MedioPagoFacturacion.Tarjeta => "02",
        MedioPagoFacturacion.Cheque => "03",
        MedioPagoFacturacion.TransferenciaDeposito => "04",
        MedioPagoFacturacion.RecaudadoTerceros => "05",
        MedioPagoFacturacion.SinpeMovil => "06",
        MedioPagoFacturacion.PlataformasDigitales => "07",
        MedioPagoFacturacion.Otros => "99",
        _ => throw new ArgumentOutOfRangeException(nameof(medio), medio, "Medio de pago no reconocido.")
    };
}
