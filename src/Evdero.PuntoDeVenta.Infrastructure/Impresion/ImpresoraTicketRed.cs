namespace Evdero.PuntoDeVenta.Infrastructure.Impresion;

using System.Net.Sockets;
using Evdero.PuntoDeVenta.Application.Puertos;
using Evdero.SharedKernel;

/// <summary>
/// Impresora térmica conectada por red (TCP, puerto 9100 RAW por convención ESC/POS).
/// Manda los bytes al IP indicado y cierra la conexión. No mantiene socket abierto
/// entre impresiones — abrir/cerrar cada vez evita zombi connections si la impresora
/// se reinicia entre tiquetes.
/// </summary>
public sealed class ImpresoraTicketRed : IImpresoraTicket
{
    private readonly string _direccionIp;
    private readonly int _puerto;

    /// <summary>
    /// Construye el adaptador.
    /// </summary>
    /// <param name="direccionIp">IP literal (v4 o v6).</param>
    /// <param name="puerto">Puerto TCP (default 9100 = RAW JetDirect).</param>
    public ImpresoraTicketRed(string direccionIp, int puerto)
    {
        _direccionIp = direccionIp;
        _puerto = puerto;
    }

    /// <inheritdoc />
    public async Task<Result> ImprimirAsync(byte[] comandos, CancellationToken ct)
    {
        try
        {
            using var cliente = new TcpClient();
            // The token cancels the connect and the write. A cancellation is caught below and
            // reported as a connection failure; it is not rethrown.
            await cliente.ConnectAsync(_direccionIp, _puerto, ct);
            // The stream is disposed before the client because using-declarations dispose in
            // reverse order. The socket is closed when the method returns, on every path.
            await using var stream = cliente.GetStream();
            await stream.WriteAsync(comandos, ct);
            return Result.Exitoso();
        }
        catch (Exception ex) when (ex is SocketException or IOException or OperationCanceledException)
        {
            // The message shows host and port so the operator can check the terminal settings.
            // Exception details are not included.
            return Result.Fallido(
                "POS.IMPRESORA_SIN_CONEXION",
                $"No se pudo conectar a la impresora en {_direccionIp}:{_puerto}.");
        }
    }
}
