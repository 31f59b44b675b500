/*
 * Tests the startup backup, its retention pruning and restoring a package into a data folder. Each
 * test uses fresh temporary data and backup folders. Iniciar starts the program with fixed backup
 * settings and, optionally, a frozen clock. ConPropietario does a first run that creates the
 * tenant owner, so later starts have a tenant to back up. Packages are *.llarbak files named by
 * tenant, terminal and date. Helpers list them, write empty ones with chosen dates, and read the
 * CR-SQLite site id straight from evdero.db to tell whether a restore replaced the database.
 */
using Evdero.SharedKernel.Configuracion;
using Evdero.SharedKernel.Persistencia;
using Evdero.SharedKernel.Respaldo;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.DependencyInjection;

namespace Evdero.Tests;

/// <summary>Respaldo: la red de seguridad al arrancar, la retencion y la restauracion con <c>--restaurar</c>.</summary>
public sealed class RespaldoTests
{
    private const string Tenant = "01JD0000000000000000000001";
    private const string PrimerPropietario =
        $$"""CrearPrimerPropietario {"TenantId":"{{Tenant}}","Correo":"ana@example.com","NombreCompleto":"Ana Rojas","Pin":"1234"}""";
    private const string Ingreso = $$"""AutenticarUsuario {"TenantId":"{{Tenant}}","NombreUsuario":"ana","Pin":"1234"}""";
    /// <summary>
    /// With relojFijo the program takes this as now, so package ages in the retention test are
    /// exact.
    /// </summary>
    private static readonly DateTimeOffset Ahora = new(2026, 6, 15, 12, 0, 0, TimeSpan.Zero);

    private sealed class Opciones(ConfiguracionRespaldo respaldo) : IProveedorConfiguracion
    {
        /// <summary>
        /// Answers the given backup settings when asked for ConfiguracionRespaldo, and a default
        /// new T for any other configuration type.
        /// </summary>
        public T Obtener<T>(ContextoConfiguracion contexto) where T : class, new() => respaldo as T ?? new T();
    }

    private sealed class Reloj : TimeProvider
    {
        public override DateTimeOffset GetUtcNow() => Ahora;
    }

    private static string Carpeta(string nombre) => Path.Combine(Path.GetTempPath(), $"evdero-{nombre}-{Guid.NewGuid():N}");

    private static Task<ProgramaDePrueba> Iniciar(string datos, ConfiguracionRespaldo opciones, bool relojFijo = false) =>
        ProgramaDePrueba.IniciarAsync(datos, s =>
        {
            s.AddSingleton<IProveedorConfiguracion>(new Opciones(opciones));
            if (relojFijo)
                s.AddSingleton<TimeProvider>(new Reloj());
        });

    /// <summary>Arranca, crea el propietario del tenant y cierra: el proximo arranque ya tiene tenant.</summary>
    private static async Task ConPropietario(string datos, ConfiguracionRespaldo opciones)
    {
        await using var p = await Iniciar(datos, opciones);
        await p.Exito(PrimerPropietario);
    }

    /// <summary>
    /// Sorted so the list compares directly with expected arrays sorted the same way.
    /// </summary>
    private static string[] Paquetes(string destino) => Directory.GetFiles(destino, "*.llarbak").Order().ToArray();

    private static string Terminal(string datos) => File.ReadAllText(Path.Combine(datos, "terminal.txt"));

    private static string Paquete(string destino, string datos, DateTimeOffset fecha, string? terminal = null)
    {
        // Names the empty file as a package of this tenant, date and terminal, taking the
        // installation's own terminal from terminal.txt when none is given.
        var ruta = Path.Combine(destino, NombrePaqueteRespaldo.Generar(Tenant, terminal ?? Terminal(datos), fecha));
        File.WriteAllText(ruta, "");
        return ruta;
    }

    private static object? Consultar(string datos, string sql)
    {
        // Pooling is off so no pooled connection keeps the database file open once this one is
        // disposed.
        using var conexion = new SqliteConnection($"Data Source={Path.Combine(datos, "evdero.db")};Pooling=False");
        conexion.Open();
        // Loads the CR-SQLite extension that provides crsql_site_id().
        ExtensionCrSqlite.CargarEn(conexion);
        using var comando = conexion.CreateCommand();
        comando.CommandText = sql;
        return comando.ExecuteScalar();
    }

    [Fact]
    public async Task Al_arrancar_respalda_si_el_ultimo_paquete_de_la_instalacion_es_viejo_o_no_hay_y_no_si_es_reciente()
    {
        var (datos, destino) = (Carpeta("datos"), Carpeta("respaldos"));
        await using (var p = await ProgramaDePrueba.IniciarAsync(datos))
        {
            await p.Exito(PrimerPropietario);
            await p.Exito($$"""EstablecerValor {"Clave":"RESPALDO.CARPETA_DESTINO","ValorSerializado":"{{destino}}"}""");
        }
        // The destination was only set during this run, after startup, so no package exists yet.
        Assert.False(Directory.Exists(destino));

        // The next start finds no package and writes one for this tenant and terminal.
        await (await ProgramaDePrueba.IniciarAsync(datos)).DisposeAsync();
        var primero = Assert.Single(Paquetes(destino));
        Assert.True(NombrePaqueteRespaldo.PerteneceA(primero, Tenant, Terminal(datos)));

        var otraTerminal = Paquete(destino, datos, DateTimeOffset.UtcNow, "OTRA");
        File.Delete(primero);
        var viejo = Paquete(destino, datos, DateTimeOffset.UtcNow.AddDays(-2));
        await (await ProgramaDePrueba.IniciarAsync(datos)).DisposeAsync();
        // Another terminal's recent package does not count, and this installation's only package
        // is two days old, so startup writes a new one.
        var nuevo = Assert.Single(Paquetes(destino).Except([otraTerminal, viejo]));

        await (await ProgramaDePrueba.IniciarAsync(datos)).DisposeAsync();
        // With a fresh package of its own, startup writes nothing more and all three remain.
        Assert.Equal(new[] { otraTerminal, viejo, nuevo }.Order(), Paquetes(destino));
    }

    [Fact]
    public async Task Tras_respaldar_borra_los_paquetes_de_la_instalacion_que_la_retencion_deja_de_sobra()
    {
        var (datos, destino) = (Carpeta("datos"), Carpeta("respaldos"));
        var opciones = new ConfiguracionRespaldo { CarpetaDestino = destino, RetenerDiarios = 2, RetenerSemanales = 0, RetenerMensuales = 2 };
        await ConPropietario(datos, opciones);
        // Fixes the terminal name after the first run so the expected package name can be built.
        File.WriteAllText(Path.Combine(datos, "terminal.txt"), "TERM");
        Directory.CreateDirectory(destino);
        var otraTerminal = Paquete(destino, datos, Ahora.AddDays(-30), "OTRA");
        var (dia12, mayo) = (Paquete(destino, datos, Ahora.AddDays(-3)), Paquete(destino, datos, Ahora.AddDays(-26)));
        var sobrantes = new[] { Paquete(destino, datos, Ahora.AddDays(-4)), Paquete(destino, datos, Ahora.AddDays(-5)), Paquete(destino, datos, Ahora.AddDays(-56)) };

        await (await Iniciar(datos, opciones, relojFijo: true)).DisposeAsync();

        var nuevo = Path.Combine(destino, NombrePaqueteRespaldo.Generar(Tenant, "TERM", Ahora));
        // With two daily and two monthly slots and no weekly ones, the new package and those 3 and
        // 26 days old stay. The other terminal's 30-day-old package is left alone.
        Assert.Equal(new[] { otraTerminal, dia12, mayo, nuevo }.Order(), Paquetes(destino));
        // The packages 4, 5 and 56 days old are removed.
        Assert.All(sobrantes, s => Assert.False(File.Exists(s)));
    }

    [Fact]
    public async Task Restaurar_devuelve_los_datos_del_paquete_con_un_site_id_nuevo()
    {
        var (datos, destino) = (Carpeta("datos"), Carpeta("respaldos"));
        var opciones = new ConfiguracionRespaldo { CarpetaDestino = destino };
        await ConPropietario(datos, opciones);
        await using (var p = await Iniciar(datos, opciones))
        {
            // This run's startup backup was taken before luis exists.
            await p.Exito(Ingreso);
            await p.Exito("""CrearUsuario {"NombreUsuario":"luis","NombreCompleto":"Luis Mora","Pin":"5678","NivelAutoridad":2}""");
            Assert.Equal(2, (await p.Exito("ListarUsuarios")).GetArrayLength());
        }
        // Site id before restoring, to compare after.
        var siteId = (byte[])Consultar(datos, "SELECT crsql_site_id();")!;

        var restaurado = Respaldos.Restaurar(Assert.Single(Paquetes(destino)), datos);

        Assert.True(restaurado.EsExitoso, restaurado.Error?.Mensaje);
        await using (var p = await Iniciar(datos, opciones))
        {
            await p.Exito(Ingreso);
            var usuarios = await p.Exito("ListarUsuarios");
            // The data comes from the package: ana only, without luis.
            Assert.Equal(["ana"], usuarios.EnumerateArray().Select(u => u.GetProperty("NombreUsuario").GetString()));
        }
        // Restoring gives the database a new site id.
        Assert.NotEqual(siteId, (byte[])Consultar(datos, "SELECT crsql_site_id();")!);
    }

    [Fact]
    public async Task Restaurar_rechaza_un_paquete_de_un_esquema_mas_nuevo_y_deja_los_datos_como_estaban()
    {
        var (datos, destino) = (Carpeta("datos"), Carpeta("respaldos"));
        await ConPropietario(datos, new ConfiguracionRespaldo());
        // Builds a package stamped with a schema version one above the program's own.
        var paquete = EmpaquetadorRespaldo.Empaquetar(new SolicitudRespaldo(Path.Combine(datos, "evdero.db"), Path.Combine(datos, "imagenes"),
            destino, Tenant, null, "TERM", DateTimeOffset.UtcNow, EsquemaReplicado.Version + 1)).Valor!;
        var siteId = (byte[])Consultar(datos, "SELECT crsql_site_id();")!;

        var restaurado = Respaldos.Restaurar(paquete, datos);

        Assert.Equal("RESTAURAR.ESQUEMA_MAS_NUEVO", restaurado.Error?.Codigo);
        // An unchanged site id shows the database was not replaced.
        Assert.Equal(siteId, (byte[])Consultar(datos, "SELECT crsql_site_id();")!);
    }

    [Fact]
    public async Task Restaurar_que_falla_a_medio_instalar_devuelve_la_base_anterior_a_su_lugar()
    {
        var (datos, destino) = (Carpeta("datos"), Carpeta("respaldos"));
        await ConPropietario(datos, new ConfiguracionRespaldo());
        var imagenes = Path.Combine(datos, "imagenes");
        Directory.CreateDirectory(imagenes);
        File.WriteAllText(Path.Combine(imagenes, "logo.png"), "png");
        var paquete = EmpaquetadorRespaldo.Empaquetar(new SolicitudRespaldo(Path.Combine(datos, "evdero.db"), imagenes,
            destino, Tenant, null, "TERM", DateTimeOffset.UtcNow, EsquemaReplicado.Version)).Valor!;
        var siteId = (byte[])Consultar(datos, "SELECT crsql_site_id();")!;
        // Un archivo donde va la carpeta imagenes/: la imagen no se puede instalar despues de la base.
        Directory.Delete(imagenes, true);
        File.WriteAllText(imagenes, "");

        var restaurado = Respaldos.Restaurar(paquete, datos);

        Assert.Equal("RESTAURAR.FALLO_DE_ARCHIVOS", restaurado.Error?.Codigo);
        // The old database's site id is back, so the newly installed database was rolled back.
        Assert.Equal(siteId, (byte[])Consultar(datos, "SELECT crsql_site_id();")!);
    }
}
