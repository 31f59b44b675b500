namespace Evdero.PuntoDeVenta.Infrastructure.Impresion;

using Evdero.PuntoDeVenta.Application.Puertos;
using Evdero.SharedKernel;

/// <summary>
/// Fábrica que construye el <see cref="IImpresoraTicket"/> adecuado a partir del
/// <see cref="ConfiguracionImpresoraDto"/> que el operador seleccionó en
/// Facturación → Facturación Electrónica.
///
/// Se crea una instancia por cada solicitud;
/// cada impresión abre y cierra el socket / puerto serial sin estado.
/// </summary>
public static class FabricaImpresoraTicket
{
    /// <summary>
    /// Crea el puerto sin validar conectividad. La excepción la maneja
    /// <see cref="IImpresoraTicket.ImprimirAsync"/>.
    /// </summary>
    public static Result<IImpresoraTicket> Crear(ConfiguracionImpresoraDto config)
    {
        // Each type needs its own field non-blank. A known type with a blank field ends up null,
        // the same as an unknown type. The type match is exact and case-sensitive.
        IImpresoraTicket? adaptador = config.TipoConexion switch
        {
            "Usb" when !string.IsNullOrWhiteSpace(config.PuertoUsb) =>
                new ImpresoraTicketUsb(config.PuertoUsb),
            "Red" when !string.IsNullOrWhiteSpace(config.DireccionIp) =>
                new ImpresoraTicketRed(config.DireccionIp, config.PuertoRed),
            "ImpresoraWindows" when !string.IsNullOrWhiteSpace(config.NombreImpresoraWindows) =>
                new ImpresoraTicketWindows(config.NombreImpresoraWindows),
            _ => null,
        };

        // A missing or incomplete configuration becomes a failed Result with a fixed code, not an
        // exception, so callers branch on that code.
        return adaptador is not null
            ? Result.Exitoso(adaptador)
            : Result.Fallido<IImpresoraTicket>(
                "POS.IMPRESORA_NO_CONFIGURADA",
                "Esta terminal no tiene impresora configurada (Facturación → Facturación Electrónica).");
    }
}
