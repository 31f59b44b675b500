// Sustituto de la impresora termica de red (ESC/POS crudo por TCP, como el puerto 9100 de una impresora real): un
// oyente TCP en 127.0.0.1 que guarda cada trabajo recibido (una conexion = un trabajo) como un archivo .escpos en
// <carpeta>/impresora/. --impresora elige el puerto (0 o ausente: uno libre); GET /impresora dice cual quedo.
using System.Net;
using System.Net.Sockets;

namespace Evdero.Stubs.Servidores;

public static class ServidorImpresora
{
    public static void Mapear(WebApplication app, string carpeta)
    {
        var trabajos = Directory.CreateDirectory(Path.Combine(carpeta, "impresora")).FullName;
        var oyente = new TcpListener(IPAddress.Loopback, app.Configuration.GetValue("impresora", 0));
        oyente.Start();
        app.Lifetime.ApplicationStarted.Register(() => _ = AtenderAsync(oyente, trabajos, app.Lifetime.ApplicationStopping));
        app.Lifetime.ApplicationStopping.Register(oyente.Stop);
        app.MapGet("/impresora", () => new { Puerto = ((IPEndPoint)oyente.LocalEndpoint).Port, Carpeta = trabajos });
    }

    private static async Task AtenderAsync(TcpListener oyente, string trabajos, CancellationToken ct)
    {
        var numero = 0;
        while (!ct.IsCancellationRequested)
        {
            try
            {
                using var cliente = await oyente.AcceptTcpClientAsync(ct);
                using var recibido = new MemoryStream();
                await cliente.GetStream().CopyToAsync(recibido, ct);
                var ruta = Path.Combine(trabajos, $"trabajo-{++numero:D4}.escpos");
                await File.WriteAllBytesAsync(ruta + ".parcial", recibido.ToArray(), ct);
                File.Move(ruta + ".parcial", ruta);
            }
            catch (Exception ex) when (ex is OperationCanceledException or SocketException or ObjectDisposedException or IOException)
            {
                if (ct.IsCancellationRequested) return;
            }
        }
    }
}
