using Evdero.Configuracion.Application.Features.ImportarPlantilla;
using Evdero.Configuracion.Application.Features.RegistrarDefiniciones;
using Evdero.Configuracion.Application.Puertos;
using Evdero.Configuracion.Infrastructure.Lectura;
using Evdero.Configuracion.Infrastructure.Persistencia;
using Evdero.Configuracion.Infrastructure.Plantillas;
using Evdero.Configuracion.Infrastructure.Seguridad;
using Evdero.SharedKernel.Configuracion;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;

namespace Evdero.Adaptadores;

/// <summary>
/// Configuracion en el programa: el proveedor de opciones y de credenciales de todos los modulos, la clave maestra
/// en la carpeta de datos, la clave publica que verifica las plantillas-pais y, al arrancar, las definiciones de
/// cada clase de opciones y la plantilla base embebida.
/// </summary>
public static class ModuloConfiguracion
{
    /// <summary>Clave publica (SPKI, ECDSA P-256) del firmante de las plantillas-pais.</summary>
    public const string ClavePublicaPlantillas =
        "MFkwEwYHKoZIzj0CAQYIKoZIzj0DAQcDQgAEcaAxVRdiAE95qJJOt/tKELOtte2HRPHr2M7SDX0JxfbkgSa2oBcUPZ0N8G0y87X77livcJi2gqzi59a+AhWGfQ==";

    /// <summary>Pais de la plantilla base que se importa al arrancar.</summary>
    private const string PaisBase = "CR";

    public static void Registrar(IServiceCollection servicios)
    {
        servicios.AddDbContextFactory<ConfiguracionDbContext>(lifetime: ServiceLifetime.Scoped);
        servicios.AddSingleton<CacheConfiguracion>();
        servicios.AddSingleton<IInvalidadorCacheConfiguracion>(sp => sp.GetRequiredService<CacheConfiguracion>());
        servicios.AddScoped<IProveedorConfiguracion, ProveedorConfiguracion>();
        servicios.AddScoped<IProveedorCredenciales, ProveedorCredenciales>();
        servicios.AddSingleton<IProtectorClaveMaestra>(sp => OperatingSystem.IsWindows()
            ? new ProtectorClaveMaestraWindows()
            : new ProtectorClaveMaestraLinux(Path.Combine(sp.GetRequiredService<CarpetaDatos>().Ruta, "machine.key")));
        servicios.AddSingleton<IVerificadorFirmaPlantilla>(
            new VerificadorFirmaPlantillaEcdsa(Convert.FromBase64String(ClavePublicaPlantillas)));
        servicios.AddSingleton<IProveedorPlantillaBase, ProveedorPlantillaBaseEmbebida>();
    }

    /// <summary>Registra las definiciones de opcion de cada modulo e importa la plantilla base si aun no esta.</summary>
    public static async Task IniciarAsync(IServiceProvider servicios, CancellationToken ct)
    {
        var registrar = servicios.GetRequiredService<RegistrarDefinicionesModuloHandler>();
        foreach (var modulo in Modulos.Todos.Where(m => m.Configuraciones is { Length: > 0 }))
        {
            var definiciones = modulo.Configuraciones!.SelectMany(GeneradorDefiniciones.Generar).ToList();
            var registro = await registrar.Handle(new RegistrarDefinicionesModuloCommand(definiciones), ct);
            if (registro.EsFallido)
                throw new InvalidOperationException($"{modulo.Nombre}: {registro.Error!.Codigo} {registro.Error.Mensaje}");
        }

        var archivo = servicios.GetRequiredService<IProveedorPlantillaBase>().ObtenerArchivo(PaisBase);
        if (archivo is null)
            return;
        var importada = await servicios.GetRequiredService<ImportarPlantillaHandler>().Handle(new ImportarPlantillaCommand(archivo), ct);
        if (importada.EsFallido && importada.Error!.Codigo != "CONFIG.PLANTILLA_YA_IMPORTADA")
            throw new InvalidOperationException($"Plantilla base {PaisBase}: {importada.Error.Codigo} {importada.Error.Mensaje}");
    }
}
