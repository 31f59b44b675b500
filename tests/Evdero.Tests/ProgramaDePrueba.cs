using System.Text.Json;
using Microsoft.Extensions.DependencyInjection;

namespace Evdero.Tests;

/// <summary>
/// El programa armado como en su arranque, sobre una carpeta temporal: cada linea pasa por el mismo despachador.
/// </summary>
public sealed class ProgramaDePrueba : IAsyncDisposable
{
    private readonly ServiceProvider _proveedor;
    private readonly Despachador _despachador;

    private ProgramaDePrueba(string carpeta, ServiceProvider proveedor)
    {
        Carpeta = carpeta;
        _proveedor = proveedor;
        _despachador = new Despachador(proveedor);
    }

    public string Carpeta { get; }

    public IServiceProvider Servicios => _proveedor;

    public static async Task<ProgramaDePrueba> IniciarAsync(string? carpeta = null, Action<IServiceCollection>? ajustar = null)
    {
        // A new folder per run, unless one is passed, so no two runs share stored data. The "N"
        // format gives a GUID without hyphens.
        carpeta ??= Path.Combine(Path.GetTempPath(), $"evdero-prueba-{Guid.NewGuid():N}");
        var proveedor = Composicion.Crear(carpeta, ajustar);
        // The provider is started before the harness is returned, so the first line sent already
        // finds it running.
        await Composicion.IniciarAsync(proveedor, CancellationToken.None);
        return new ProgramaDePrueba(carpeta, proveedor);
    }

    /// <summary>Envia una linea y devuelve su respuesta JSON.</summary>
    public async Task<JsonElement> Enviar(string linea) =>
        JsonDocument.Parse((await _despachador.EjecutarAsync(linea, CancellationToken.None))!).RootElement;

    /// <summary>Envia una linea que debe salir bien y devuelve su <c>Valor</c> (o la respuesta si no trae).</summary>
    public async Task<JsonElement> Exito(string linea)
    {
        var respuesta = await Enviar(linea);
        Assert.True(respuesta.GetProperty("Exitoso").GetBoolean(), $"{linea} -> {respuesta}");
        // Responses without a Valor are returned whole.
        return respuesta.TryGetProperty("Valor", out var valor) ? valor : respuesta;
    }

    /// <summary>Envia una linea que debe fallar con el codigo dado.</summary>
    public async Task Falla(string linea, string codigo)
    {
        var respuesta = await Enviar(linea);
        Assert.False(respuesta.GetProperty("Exitoso").GetBoolean(), $"{linea} -> {respuesta}");
        Assert.Equal(codigo, respuesta.GetProperty("Codigo").GetString());
    }

    public async ValueTask DisposeAsync()
    {
        await _proveedor.DisposeAsync();
        // The pools are cleared after the provider is disposed, so pooled SQLite connections from
        // this run are closed and stop holding the database files.
        Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
    }
}
