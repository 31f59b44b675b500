using Evdero.Administracion.Infrastructure.Persistencia;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Configuracion;
using Evdero.SharedKernel.Persistencia;
using Evdero.SharedKernel.Respaldo;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;

namespace Evdero;

/// <summary>
/// Los respaldos que hace el programa: al arrancar, la red de seguridad de <see cref="ConfiguracionRespaldo"/> (un
/// paquete en <c>CarpetaDestino</c> si el ultimo de esta instalacion es viejo o no hay, la retencion, la advertencia),
/// y con <c>--restaurar &lt;paquete&gt;</c>, la restauracion sobre la carpeta de datos antes de abrir la base.
/// La instalacion es el tenant de sus usuarios (el del primero creado) y la terminal, un Ulid guardado en
/// <c>terminal.txt</c> de la carpeta de datos (la restauracion no lo toca).
/// </summary>
public static class Respaldos
{
    /// <summary>Restaura el paquete en la carpeta de datos; la base restaurada queda con un site id nuevo.</summary>
    public static Result<ResultadoRestauracion> Restaurar(string rutaPaquete, string carpetaDatos) =>
        RestauradorRespaldo.Restaurar(rutaPaquete, Path.GetFullPath(carpetaDatos), EsquemaReplicado.Version);

    /// <summary>Hace el respaldo de la red de seguridad si toca, borra los sobrantes y advierte si no hubo exito.</summary>
    public static async Task RespaldarSiTocaAsync(IServiceProvider servicios, CancellationToken ct)
    {
        var tenant = await servicios.GetRequiredService<AdministracionDbContext>().Usuarios
            .OrderBy(u => u.Id).Select(u => (Ulid?)u.TenantId).FirstOrDefaultAsync(ct);
        if (tenant is null)
            return;
        var opciones = servicios.GetRequiredService<IProveedorConfiguracion>()
            .Obtener<ConfiguracionRespaldo>(new ContextoConfiguracion(tenant.Value));
        if (string.IsNullOrWhiteSpace(opciones.CarpetaDestino))
            return;

        var datos = servicios.GetRequiredService<CarpetaDatos>();
        var tenantId = tenant.Value.ToString();
        var terminalId = TerminalId(datos);
        var ahora = servicios.GetRequiredService<TimeProvider>().GetUtcNow();
        var existentes = Directory.Exists(opciones.CarpetaDestino)
            ? Directory.EnumerateFiles(opciones.CarpetaDestino, "*.llarbak")
                .Where(r => NombrePaqueteRespaldo.PerteneceA(r, tenantId, terminalId))
                .Select(r => NombrePaqueteRespaldo.TryLeerFecha(r, out var fecha) ? new RespaldoExistente(r, fecha) : null)
                .OfType<RespaldoExistente>().ToList()
            : [];
        var ultimo = existentes.Count > 0 ? existentes.Max(r => r.CreadoEn) : (DateTimeOffset?)null;
        if (ultimo is not null && ahora - ultimo < TimeSpan.FromDays(opciones.DiasSinRespaldoParaRedDeSeguridad))
            return;

        var paquete = EmpaquetadorRespaldo.Empaquetar(new SolicitudRespaldo(datos.RutaBase, Path.Combine(datos.Ruta, "imagenes"),
            opciones.CarpetaDestino, tenantId, null, terminalId, ahora, EsquemaReplicado.Version));
        if (paquete.EsExitoso)
        {
            existentes.Add(new RespaldoExistente(paquete.Valor!, ahora));
            var politica = new PoliticaRetencion(opciones.RetenerDiarios, opciones.RetenerSemanales, opciones.RetenerMensuales);
            foreach (var sobrante in SelectorRetencion.Sobrantes(existentes, politica))
                File.Delete(sobrante.Ruta);
        }
        else if (ultimo is null || ahora - ultimo >= TimeSpan.FromDays(opciones.DiasSinRespaldoParaAdvertir))
        {
            var desde = ultimo is null ? "nunca se ha respaldado" : $"el ultimo respaldo es del {ultimo:yyyy-MM-dd}";
            Console.Error.WriteLine(
                $"ADVERTENCIA: {desde} y el respaldo en {opciones.CarpetaDestino} fallo ({paquete.Error!.Codigo}: {paquete.Error.Mensaje}).");
        }
    }

    private static string TerminalId(CarpetaDatos datos)
    {
        var ruta = Path.Combine(datos.Ruta, "terminal.txt");
        if (!File.Exists(ruta))
            File.WriteAllText(ruta, Ulid.New().ToString());
        return File.ReadAllText(ruta).Trim();
    }
}
