/*
 * Builds the program's one service provider from the module list, and IniciarAsync must then run
 * on that provider before any command is served. Crear registers the shared singletons and gives
 * each module that has a DbContext an EF Core registration on the same SQLite file. It then runs
 * each module's own registrations and the caller's adjustments. Last, it scans the modules'
 * assemblies for handler types, catalogs them and registers each one with the dependencies it can
 * infer. IniciarAsync migrates every module database, then runs the start-up hooks, then the
 * backup check, each in a fresh scope.
 */
using System.Reflection;
using Evdero.SharedKernel.Persistencia;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;

namespace Evdero;

/// <summary>Carpeta de datos de esta ejecucion: la base <c>evdero.db</c>, <c>imagenes/</c> y los archivos de llaves.</summary>
public sealed record CarpetaDatos(string Ruta)
{
    public string RutaBase => Path.Combine(Ruta, "evdero.db");
}

/// <summary>
/// El unico lugar que arma el programa: cada DbContext de modulo sobre el mismo SQLite (con CR-SQLite y sellos de
/// auditoria), cada handler, y por convencion lo que cada handler necesita: una interfaz con una sola
/// implementacion en los ensamblados del programa se registra con ella; una clase concreta, como si misma.
/// </summary>
public static class Composicion
{
    public static ServiceProvider Crear(string carpetaDatos, Action<IServiceCollection>? ajustar = null)
    {
        Directory.CreateDirectory(carpetaDatos);
        // A relative path is fixed against the current directory once, so "datos" run from /tmp
        // gives Ruta /tmp/datos and RutaBase /tmp/datos/evdero.db for the whole run.
        var datos = new CarpetaDatos(Path.GetFullPath(carpetaDatos));
        var servicios = new ServiceCollection();
        servicios.AddSingleton(datos);
        servicios.AddSingleton(TimeProvider.System);
        servicios.AddSingleton<CargarCrSqliteInterceptor>();
        servicios.AddSingleton<SellosAuditoriaInterceptor>();
        servicios.AddSingleton<CerrojoTrabajos>();

        // Distinct matters here: an assembly listed twice would put its types twice into tipos,
        // and an interface's only implementation would then count as two at the length check below
        // and be left unregistered.
        var ensamblados = Modulos.Todos.SelectMany(m => m.Ensamblados).Append(typeof(Composicion).Assembly).Distinct().ToArray();
        // Only concrete, closed classes can be handlers or convention implementations, so
        // interfaces, abstract classes and open generics are dropped here.
        var tipos = ensamblados.SelectMany(a => a.GetTypes()).Where(t => t is { IsClass: true, IsAbstract: false, IsGenericTypeDefinition: false }).ToArray();

        foreach (var modulo in Modulos.Todos)
        {
            if (modulo.DbContext is not null)
                RegistrarDbContext(servicios, modulo.DbContext, datos.RutaBase);
            modulo.Registrar?.Invoke(servicios);
        }

        // This runs before the convention pass, which skips every service type already present, so
        // a replacement added here or in a module's Registrar wins over the inferred one.
        ajustar?.Invoke(servicios);

        var handlers = tipos.Where(EsHandler).ToArray();
        servicios.AddSingleton(new CatalogoComandos(handlers));
        foreach (var handler in handlers)
            RegistrarConDependencias(servicios, tipos, handler);

        // ValidateScopes makes resolving a scoped service from the root provider throw, which is
        // why IniciarAsync and the dispatcher open a scope first.
        return servicios.BuildServiceProvider(new ServiceProviderOptions { ValidateScopes = true });
    }

    /// <summary>Aplica las migraciones de cada modulo, luego su trabajo de arranque y el respaldo si toca.</summary>
    public static async Task IniciarAsync(IServiceProvider proveedor, CancellationToken ct)
    {
        foreach (var modulo in Modulos.Todos.Where(m => m.DbContext is not null))
        {
            using var alcance = proveedor.CreateScope();
            var contexto = (DbContext)alcance.ServiceProvider.GetRequiredService(modulo.DbContext!);
            await contexto.Database.MigrateAsync(ct);
        }

        // Hooks start only after every module is migrated, so a hook may read any module's tables.
        foreach (var modulo in Modulos.Todos.Where(m => m.AlIniciar is not null))
        {
            using var alcance = proveedor.CreateScope();
            await modulo.AlIniciar!(alcance.ServiceProvider, ct);
        }

        using (var alcance = proveedor.CreateScope())
            await Respaldos.RespaldarSiTocaAsync(alcance.ServiceProvider, ct);
    }

    private static void RegistrarDbContext(IServiceCollection servicios, Type tipoContexto, string rutaBase)
    {
        // AddDbContext needs the context type as a generic argument, so the generic helper is
        // closed over the runtime Type through reflection.
        var metodo = typeof(Composicion).GetMethod(nameof(RegistrarDbContextDe), BindingFlags.NonPublic | BindingFlags.Static)!;
        metodo.MakeGenericMethod(tipoContexto).Invoke(null, [servicios, rutaBase]);
    }

    private static void RegistrarDbContextDe<TContexto>(IServiceCollection servicios, string rutaBase)
        where TContexto : DbContext
    {
        servicios.AddDbContext<TContexto>((proveedor, opciones) => opciones
            .UseSqlite($"Data Source={rutaBase}")
            .AddInterceptors(
                proveedor.GetRequiredService<CargarCrSqliteInterceptor>(),
                proveedor.GetRequiredService<SellosAuditoriaInterceptor>()));
    }

    /// <summary>
    /// For example, ListarCategoriasHandler qualifies, while a class whose name ends in "handler"
    /// (lower case) or that has no public instance Handle does not.
    /// </summary>
    internal static bool EsHandler(Type tipo) =>
        tipo.Name.EndsWith("Handler", StringComparison.Ordinal)
        && tipo.GetMethods(BindingFlags.Public | BindingFlags.Instance).Any(m => m.Name == "Handle");

    private static void RegistrarConDependencias(IServiceCollection servicios, Type[] tipos, Type tipo)
    {
        // The type is added before its parameters are walked, so a chain of dependencies that
        // leads back to it stops here instead of recursing forever.
        if (servicios.Any(d => d.ServiceType == tipo))
            return;
        servicios.AddScoped(tipo);
        RegistrarParametros(servicios, tipos, tipo);
    }

    private static void RegistrarParametros(IServiceCollection servicios, Type[] tipos, Type tipo)
    {
        var constructor = tipo.GetConstructors().OrderByDescending(c => c.GetParameters().Length).FirstOrDefault();
        foreach (var parametro in constructor?.GetParameters() ?? [])
        {
            var requerido = parametro.ParameterType;
            // Types already registered and types outside namespaces starting with "Evdero"
            // (TimeProvider, library types) are left to explicit registration.
            if (servicios.Any(d => d.ServiceType == requerido) || requerido.Namespace?.StartsWith("Evdero", StringComparison.Ordinal) != true)
                continue;

            if (requerido.IsInterface || requerido.IsAbstract)
            {
                var implementaciones = tipos.Where(t => requerido.IsAssignableFrom(t)).ToArray();
                if (implementaciones.Length != 1)
                    continue; // ninguna o varias: la elige el modulo explicitamente
                // The single implementation is registered under the interface only, and its own
                // constructor parameters are then walked.
                servicios.AddScoped(requerido, implementaciones[0]);
                RegistrarParametros(servicios, tipos, implementaciones[0]);
            }
            else if (requerido.IsClass && !typeof(DbContext).IsAssignableFrom(requerido))
            {
                RegistrarConDependencias(servicios, tipos, requerido);
            }
        }
    }
}
