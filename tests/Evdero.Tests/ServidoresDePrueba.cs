using Evdero.Stubs.Servidores;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.Extensions.DependencyInjection;

namespace Evdero.Tests;

/// <summary>
/// Los servidores sustitutos (stubs/Servidores) en este proceso, en un puerto libre de 127.0.0.1.
/// </summary>
public sealed class ServidoresDePrueba : IAsyncDisposable
{
    private readonly WebApplication _app;

    private ServidoresDePrueba(WebApplication app, string carpeta)
    {
        _app = app;
        Carpeta = carpeta;
        // Port 0 lets the OS pick a free port. The real address can only be read from the server
        // once it has started.
        Url = app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>()!.Addresses.First();
    }

    /// <summary>Direccion base, p. ej. <c>http://127.0.0.1:41234</c>.</summary>
    public string Url { get; }

    /// <summary>Donde los servidores dejan lo que reciben (correos, codigos, comprobantes).</summary>
    public string Carpeta { get; }

    public static async Task<ServidoresDePrueba> IniciarAsync()
    {
        // A fresh folder per instance, so files received by one run never mix with another's.
        var carpeta = Path.Combine(Path.GetTempPath(), $"evdero-servidores-{Guid.NewGuid():N}");
        var app = Servidores.Crear(["--urls", "http://127.0.0.1:0", "--carpeta", carpeta]);
        await app.StartAsync();
        return new ServidoresDePrueba(app, carpeta);
    }

    public async ValueTask DisposeAsync() => await _app.DisposeAsync();
}
