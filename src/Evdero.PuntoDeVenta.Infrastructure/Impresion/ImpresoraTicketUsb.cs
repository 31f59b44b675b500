namespace Evdero.PuntoDeVenta.Infrastructure.Impresion;

using System.IO.Ports;
using Evdero.PuntoDeVenta.Application.Puertos;
using Evdero.SharedKernel;

/// <summary>
/// Impresora térmica conectada por puerto serial virtual COM (USB nativo).
/// Manda los bytes al puerto y cierra. La sesión abre/cierra el SerialPort cada
/// vez por la misma razón que el adaptador de red: evitar puertos zombi.
/// </summary>
public sealed class ImpresoraTicketUsb : IImpresoraTicket
{
    private readonly string _puertoUsb;

    /// <summary>
    /// Construye el adaptador.
    /// </summary>
    /// <param name="puertoUsb">Nombre COM (ej. <c>COM3</c>, <c>COM12</c>).</param>
    public ImpresoraTicketUsb(string puertoUsb)
    {
        _puertoUsb = puertoUsb;
    }

    /// <inheritdoc />
    public Task<Result> ImprimirAsync(byte[] comandos, CancellationToken ct)
    {
        try
        {
            // WriteTimeout is in milliseconds. A write blocked longer than 3 s throws
            // TimeoutException, which is mapped to a failed Result below. Baud rate, parity and
            // the other settings keep SerialPort defaults.
            using var puerto = new SerialPort(_puertoUsb)
            {
                WriteTimeout = 3000,
            };
            puerto.Open();
            puerto.Write(comandos, 0, comandos.Length);
            return Task.FromResult(Result.Exitoso());
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException or TimeoutException)
        {
            // A port held by another process, or one that does not exist, gets the same code as a
            // timeout.
            return Task.FromResult(Result.Fallido(
                "POS.IMPRESORA_SIN_CONEXION",
                $"No se pudo escribir al puerto {_puertoUsb}."));
        }
    }
}
