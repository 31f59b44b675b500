using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using Evdero.SharedKernel;
using Microsoft.Extensions.DependencyInjection;

namespace Evdero;

/// <summary>
/// Los comandos que el programa entiende: cada handler bajo el nombre de su peticion sin <c>Command</c>/<c>Query</c>,
/// o bajo su propio nombre sin <c>Handler</c> si su <c>Handle</c> no recibe peticion.
/// </summary>
public sealed class CatalogoComandos
{
    public CatalogoComandos(IEnumerable<Type> handlers)
    {
        // Un handler con varios Handle (p. ej. Inactivar/Reactivar) da un comando por cada peticion.
        foreach (var handler in handlers)
        foreach (var metodo in handler.GetMethods(BindingFlags.Public | BindingFlags.Instance).Where(m => m.Name == "Handle"))
        {
            var peticion = metodo.GetParameters().Select(p => p.ParameterType).FirstOrDefault(t => t != typeof(CancellationToken));
            var nombre = peticion is null ? Quitar(handler.Name, "Handler") : Quitar(Quitar(peticion.Name, "Command"), "Query");
            Comandos[nombre] = new ComandoRegistrado(handler, metodo, peticion);
        }
    }

    public Dictionary<string, ComandoRegistrado> Comandos { get; } = new(StringComparer.Ordinal);

    private static string Quitar(string nombre, string sufijo) =>
        nombre.EndsWith(sufijo, StringComparison.Ordinal) ? nombre[..^sufijo.Length] : nombre;
}

public sealed record ComandoRegistrado(Type Handler, MethodInfo Metodo, Type? Peticion);

/// <summary>
/// Un trabajo a la vez: el despachador y los trabajos en segundo plano lo toman alrededor de cada handler, para que
/// un comando escrito y una pasada en segundo plano no tomen el mismo trabajo al mismo tiempo.
/// </summary>
public sealed class CerrojoTrabajos() : SemaphoreSlim(1, 1)
{
    public async Task EjecutarAsync(Func<Task> trabajo, CancellationToken ct)
    {
        await WaitAsync(ct);
        try
        {
            await trabajo();
        }
        finally
        {
            Release();
        }
    }
}

/// <summary>
/// Lee una linea <c>&lt;Nombre&gt; &lt;json&gt;</c>, llama al handler en un alcance nuevo y devuelve su
/// <see cref="Result"/> como una linea JSON.
/// </summary>
public sealed class Despachador(IServiceProvider proveedor)
{
    public static JsonSerializerOptions Json { get; } = CrearOpcionesJson();

    /// <summary>La respuesta de la linea, o <c>null</c> si la linea esta en blanco o es un comentario.</summary>
    public async Task<string?> EjecutarAsync(string linea, CancellationToken ct)
    {
        linea = linea.Trim();
        if (linea.Length == 0 || linea.StartsWith('#'))
            return null;

        var separador = linea.IndexOf(' ');
        var nombre = separador < 0 ? linea : linea[..separador];
        var json = separador < 0 ? "" : linea[(separador + 1)..].Trim();

        var catalogo = proveedor.GetRequiredService<CatalogoComandos>();
        if (!catalogo.Comandos.TryGetValue(nombre, out var comando))
            return Fallo("PROGRAMA.COMANDO_DESCONOCIDO", $"No existe el comando '{nombre}'.");

        object? peticion = null;
        if (comando.Peticion is not null)
        {
            try
            {
                peticion = JsonSerializer.Deserialize(json.Length == 0 ? "{}" : json, comando.Peticion, Json);
            }
            catch (JsonException ex)
            {
                return Fallo("PROGRAMA.JSON_INVALIDO", ex.Message);
            }
        }

        var cerrojo = proveedor.GetRequiredService<CerrojoTrabajos>();
        await cerrojo.WaitAsync(ct);
        using var alcance = proveedor.CreateScope();
        try
        {
            var handler = alcance.ServiceProvider.GetRequiredService(comando.Handler);
            var argumentos = comando.Metodo.GetParameters()
                .Select(p => p.ParameterType == typeof(CancellationToken) ? ct : peticion)
                .ToArray();
            var devuelto = comando.Metodo.Invoke(handler, argumentos);
            if (devuelto is Task tarea)
            {
                await tarea;
                devuelto = comando.Metodo.ReturnType.IsGenericType ? tarea.GetType().GetProperty("Result")!.GetValue(tarea) : null;
            }

            if (devuelto is Result { EsExitoso: true } exitoso)
                foreach (var reaccion in alcance.ServiceProvider.GetServices<Reaccion>().Where(r => r.Comando == nombre))
                    if (await reaccion.Ejecutar(alcance.ServiceProvider, exitoso, ct) is { EsFallido: true } fallida)
                        return Responder(fallida);

            if (devuelto is Result<byte[]> { EsExitoso: true } bytes)
                devuelto = Result.Exitoso(EscribirArchivo(nombre, bytes.Valor));
            return Responder(devuelto);
        }
        catch (Exception ex)
        {
            var causa = ex is TargetInvocationException { InnerException: { } interna } ? interna : ex;
            return Fallo("PROGRAMA.ERROR", $"{causa.GetType().Name}: {causa.Message}");
        }
        finally
        {
            cerrojo.Release();
        }
    }

    internal static string Responder(object? devuelto)
    {
        if (devuelto is Result { EsFallido: true } resultado)
            return Fallo(resultado.Error!.Codigo, resultado.Error.Mensaje);

        // Un Result<T> responde su Valor; un handler que no devuelve Result, lo que devuelve.
        var valor = devuelto is Result ? devuelto.GetType().GetProperty("Valor")?.GetValue(devuelto) : devuelto;
        return valor is null
            ? JsonSerializer.Serialize(new { Exitoso = true }, Json)
            : JsonSerializer.Serialize(new { Exitoso = true, Valor = valor }, Json);
    }

    /// <summary>Un resultado en bytes (un PDF, un XML) queda como archivo en la carpeta de datos; se responde su ruta.</summary>
    private string EscribirArchivo(string comando, byte[] contenido)
    {
        var carpeta = Directory.CreateDirectory(Path.Combine(proveedor.GetRequiredService<CarpetaDatos>().Ruta, "archivos")).FullName;
        var extension = contenido.AsSpan().StartsWith("%PDF"u8) ? "pdf" : contenido.AsSpan(0, Math.Min(8, contenido.Length)).IndexOf((byte)'<') >= 0 ? "xml" : "bin";
        var ruta = Path.Combine(carpeta, $"{comando}-{DateTime.UtcNow:yyyyMMddHHmmssfff}.{extension}");
        File.WriteAllBytes(ruta, contenido);
        return ruta;
    }

    private static string Fallo(string codigo, string mensaje) =>
        JsonSerializer.Serialize(new { Exitoso = false, Codigo = codigo, Mensaje = mensaje }, Json);

    private static JsonSerializerOptions CrearOpcionesJson()
    {
        var opciones = new JsonSerializerOptions
        {
            PropertyNameCaseInsensitive = true,
            IncludeFields = true,
            Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
        };
        opciones.Converters.Add(new JsonStringEnumConverter());
        opciones.Converters.Add(new UlidJsonConverter());
        return opciones;
    }
}

/// <summary>Un <see cref="Ulid"/> en JSON como su texto de 26 caracteres.</summary>
public sealed class UlidJsonConverter : JsonConverter<Ulid>
{
    public override Ulid Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options) =>
        Ulid.TryParse(reader.GetString(), null, out var ulid) ? ulid : throw new JsonException($"'{reader.GetString()}' no es un Ulid.");

    public override void Write(Utf8JsonWriter writer, Ulid value, JsonSerializerOptions options) =>
        writer.WriteStringValue(value.ToString());
}
