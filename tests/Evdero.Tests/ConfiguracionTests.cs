/*
 * Exercises the configuration module end to end by sending text commands, each a command name
 * followed by its JSON payload, to a started program. Each test checks either the JSON result or
 * an expected error code. Reads go through IProveedorConfiguracion resolved in a new scope, so
 * they reflect what earlier commands stored. Templates are signed with a key generated for the
 * test run, and the test verifier accepts that key alongside the embedded public key, so
 * test-built templates and the embedded base template both verify. Most tests run RegistrarPrueba
 * first so the PRUEBA options exist, and PrimerPropietario before any command that needs a
 * session.
 */
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using Evdero.Adaptadores;
using Evdero.Configuracion.Application.Features.RegistrarDefiniciones;
using Evdero.Configuracion.Application.Puertos;
using Evdero.Configuracion.Infrastructure.Plantillas;
using Evdero.SharedKernel.Configuracion;
using Microsoft.Extensions.DependencyInjection;

namespace Evdero.Tests;

/// <summary>Opciones de prueba (clave <c>PRUEBA.*</c>), registradas con el comando RegistrarDefinicionesModulo.</summary>
public sealed class ConfiguracionPrueba
{
    /// <summary>
    /// The branch scope is what allows EstablecerValor with a SucursalId here; an option without
    /// it, such as Saludo, is refused with CONFIG.ALCANCE_INVALIDO.
    /// </summary>
    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Alcance = AlcanceOpcion.Sucursal, Descripcion = "Limite por sucursal")]
    public int Limite { get; init; } = 1;

    /// <summary>
    /// A law-level option that still admits a manual override: a tenant value of 15 against a
    /// template value of 13 is accepted and reported with FueOverrideDeLey. The system-level writer
    /// refuses it with CONFIG.SISTEMA_OPCION_INMUTABLE_POR_LEY.
    /// </summary>
    [OpcionConfiguracion(NivelConfiguracion.InmutablePorLey, Descripcion = "Tasa fijada por ley")]
    public decimal Tasa { get; init; }

    /// <summary>
    /// With PermiteOverrideManual false, EstablecerValor with a value other than the template's
    /// fails with CONFIG.OPCION_BLOQUEADA_POR_LEY. AplicarActualizacionPlantilla can still set it
    /// to the template value.
    /// </summary>
    [OpcionConfiguracion(NivelConfiguracion.InmutablePorLey, PermiteOverrideManual = false, Descripcion = "Fijo por ley")]
    public int Fijo { get; init; }

    /// <summary>
    /// SeleccionarPais seeds this option from the template's PRUEBA.SALUDO value.
    /// </summary>
    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Descripcion = "Saludo sembrado por la plantilla")]
    public string Saludo { get; init; } = "";

    /// <summary>
    /// The Secreto type makes EstablecerCredencial store the value encrypted: a normal read returns
    /// the stored form, and only IProveedorCredenciales returns the plain text.
    /// </summary>
    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Tipo = TipoDatoOpcion.Secreto, Descripcion = "Clave de un servicio")]
    public string ClaveServicio { get; init; } = "";

    /// <summary>
    /// The required permission makes the system writer answer CONFIG.SISTEMA_OPCION_PROTEGIDA, and
    /// a user lacking it gets CONFIG.PERMISO_DENEGADO.
    /// </summary>
    [OpcionConfiguracion(NivelConfiguracion.Preferencial, PermisoRequerido = "ADMIN.GESTIONAR_PERMISOS", Descripcion = "Protegida")]
    public bool Protegida { get; init; }
}

public sealed class ConfiguracionTests
{
    /// <summary>
    /// One P-256 key for the whole run: Plantilla signs with it and VerificadorDePrueba checks
    /// against it, so both must see the same instance.
    /// </summary>
    private static readonly ECDsa FirmanteDePrueba = ECDsa.Create(ECCurve.NamedCurves.nistP256);

    /// <summary>El programa con un verificador que acepta el firmante real y el de estas pruebas.</summary>
    private static Task<ProgramaDePrueba> Iniciar(string? carpeta = null) =>
        ProgramaDePrueba.IniciarAsync(carpeta, s => s.AddSingleton<IVerificadorFirmaPlantilla>(new VerificadorDePrueba()));

    /// <summary>
    /// A signature is accepted if either the embedded public key or the test key verifies it. A
    /// tampered file fails both checks.
    /// </summary>
    private sealed class VerificadorDePrueba : IVerificadorFirmaPlantilla
    {
        private readonly VerificadorFirmaPlantillaEcdsa _real = new(Convert.FromBase64String(ModuloConfiguracion.ClavePublicaPlantillas));

        public bool Verificar(ReadOnlySpan<byte> contenido, ReadOnlySpan<byte> firma) =>
            _real.Verificar(contenido, firma) || FirmanteDePrueba.VerifyData(contenido, firma, HashAlgorithmName.SHA256);
    }

    /// <summary>
    /// Uses the same JSON options as Despachador, so payloads are written the way the dispatcher
    /// reads them.
    /// </summary>
    private static string Json(object valor) => JsonSerializer.Serialize(valor, Despachador.Json);

    /// <summary>
    /// Serializes the content once, signs its UTF-8 bytes with SHA-256, and splices that same
    /// string unchanged into the file beside the Base64 signature. The verifier therefore sees
    /// exactly the bytes that were signed.
    /// </summary>
    private static byte[] Plantilla(string version, DateTimeOffset vigenteDesde, params (string Clave, string Valor)[] valores)
    {
        var contenido = Json(new
        {
            CodigoPais = "CR", Version = version, Nombre = "Prueba", VigenteDesde = vigenteDesde,
            Valores = valores.Select(v => new { ClaveOpcion = v.Clave, ValorSerializado = v.Valor }),
        });
        var firma = FirmanteDePrueba.SignData(Encoding.UTF8.GetBytes(contenido), HashAlgorithmName.SHA256);
        // With $$ the single braces are literal JSON and only double braces interpolate.
        return Encoding.UTF8.GetBytes($$"""{"contenido":{{contenido}},"firma":"{{Convert.ToBase64String(firma)}}"}""");
    }

    /// <summary>
    /// System.Text.Json writes the byte array as a Base64 string in the Archivo field.
    /// </summary>
    private static string Importar(byte[] archivo) => $"ImportarPlantilla {Json(new { Archivo = archivo })}";

    /// <summary>
    /// Produces one definition per attributed property of ConfiguracionPrueba, six in all.
    /// </summary>
    private static string RegistrarPrueba() =>
        $"RegistrarDefinicionesModulo {Json(new { Definiciones = GeneradorDefiniciones.Generar<ConfiguracionPrueba>() })}";

    /// <summary>
    /// Resolves the provider in a new scope that is disposed right after the read. A null sucursal
    /// reads the company value; a branch id reads that branch's override, or the company value when
    /// the branch has none.
    /// </summary>
    private static T Leer<T>(ProgramaDePrueba programa, Ulid tenant, Ulid? sucursal = null) where T : class, new()
    {
        using var alcance = programa.Servicios.CreateScope();
        return alcance.ServiceProvider.GetRequiredService<IProveedorConfiguracion>().Obtener<T>(new ContextoConfiguracion(tenant, sucursal));
    }

    [Fact]
    public async Task Al_arrancar_registra_las_opciones_e_importa_la_plantilla_base_una_sola_vez()
    {
        // A unique folder that both starts below share, so the second start sees the data the
        // first left behind.
        var carpeta = Path.Combine(Path.GetTempPath(), $"evdero-prueba-{Guid.NewGuid():N}");
        // The first start does the startup registration and base import and is then disposed. The
        // second start must find that work already done.
        await (await Iniciar(carpeta)).DisposeAsync();
        await using var programa = await Iniciar(carpeta);

        var baseCr = new ProveedorPlantillaBaseEmbebida().ObtenerArchivo("CR");
        // Re-importing the embedded CR base fails as already imported, which shows that startup
        // imported it once.
        await programa.Falla(Importar(baseCr), "CONFIG.PLANTILLA_YA_IMPORTADA");
        var registro = await programa.Exito($"RegistrarDefinicionesModulo {Json(new { Definiciones = GeneradorDefiniciones.Generar<ConfiguracionRespaldo>() })}");
        // Zero created means startup had already registered every ConfiguracionRespaldo option.
        Assert.Equal(0, registro.GetProperty("Creadas").GetInt32());

        // El pais elegido por el sistema hace regir la plantilla base en una opcion por ley sin valor propio.
        var tenant = Ulid.New();
        await programa.Exito($"EstablecerValorDelSistema {Json(new { TenantId = tenant, Clave = "GLOBAL.PAIS", ValorSerializado = "CR" })}");
        await programa.Exito($"RegistrarDefinicionesModulo {Json(new { Definiciones = new[] { new DefinicionOpcionSemilla("POS.PORCENTAJE_SERVICIO", "POS", TipoDatoOpcion.Porcentaje, NivelConfiguracion.InmutablePorLey, AlcanceOpcion.Empresa, true, "Servicio", null) } })}");
        // 10 is the value the embedded CR base template holds for this key.
        Assert.Equal(10m, Leer<ConfiguracionPos>(programa, tenant).PorcentajeServicio);
    }

    /// <summary>Clase de opciones con la clave de la plantilla base (<c>POS.PORCENTAJE_SERVICIO</c>).</summary>
    private sealed class ConfiguracionPos
    {
        [OpcionConfiguracion(NivelConfiguracion.InmutablePorLey)]
        public decimal PorcentajeServicio { get; init; }
    }

    [Fact]
    public async Task ImportarPlantilla_rechaza_una_firma_que_no_corresponde_o_un_archivo_ilegible()
    {
        await using var programa = await Iniciar();

        // Changes a value inside the signed content of the real base file, so the original
        // signature no longer matches the bytes.
        var alterada = Encoding.UTF8.GetString(new ProveedorPlantillaBaseEmbebida().ObtenerArchivo("CR"))
            .Replace("\"valorSerializado\":\"10\"", "\"valorSerializado\":\"0\"");
        await programa.Falla(Importar(Encoding.UTF8.GetBytes(alterada.Replace("2026.1", "2026.9"))), "CONFIG.PLANTILLA_FIRMA_INVALIDA");
        // A document with content but no signature counts as unreadable rather than as a bad
        // signature.
        await programa.Falla(Importar(Encoding.UTF8.GetBytes("{\"contenido\":{}}")), "CONFIG.PLANTILLA_ILEGIBLE");
        // A correctly signed template is still rejected when one of its values is only whitespace.
        await programa.Falla(Importar(Plantilla("vacia", DateTimeOffset.UtcNow, ("PRUEBA.TASA", " "))), "CONFIG.PLANTILLA_ILEGIBLE");
    }

    [Fact]
    public async Task RegistrarDefinicionesModulo_crea_actualiza_por_clave_y_rechaza_una_clave_mal_formada()
    {
        await using var programa = await Iniciar();

        var creadas = await programa.Exito(RegistrarPrueba());
        Assert.Equal(6, creadas.GetProperty("Creadas").GetInt32());

        // Re-sending only the first definition with a new UI description counts as one update,
        // because definitions are matched by key.
        var cambiada = GeneradorDefiniciones.Generar<ConfiguracionPrueba>().Take(1).Select(d => d with { DescripcionUi = "Otra" });
        var actualizadas = await programa.Exito($"RegistrarDefinicionesModulo {Json(new { Definiciones = cambiada })}");
        Assert.Equal(1, actualizadas.GetProperty("Actualizadas").GetInt32());

        // A lowercase key is refused as malformed.
        var mala = new DefinicionOpcionSemilla("prueba.x", "PRUEBA", TipoDatoOpcion.Texto, NivelConfiguracion.Preferencial, AlcanceOpcion.Empresa, true, "X", null);
        await programa.Falla($"RegistrarDefinicionesModulo {Json(new { Definiciones = new[] { mala } })}", "CONFIG.CLAVE_INVALIDA");
    }

    [Fact]
    public async Task EstablecerValorDelSistema_escribe_lo_que_luego_se_lee_y_no_toca_opciones_de_ley_ni_protegidas()
    {
        await using var programa = await Iniciar();
        await programa.Exito(RegistrarPrueba());
        var tenant = Ulid.New();
        // Before any write, the tenant reads the default 7.
        Assert.Equal(7, Leer<ConfiguracionRespaldo>(programa, tenant).RetenerDiarios);

        await programa.Exito($"EstablecerValorDelSistema {Json(new { TenantId = tenant, Clave = "RESPALDO.RETENER_DIARIOS", ValorSerializado = "10" })}");
        Assert.Equal(10, Leer<ConfiguracionRespaldo>(programa, tenant).RetenerDiarios);
        // A value written for one tenant does not reach another: a new tenant still reads 7.
        Assert.Equal(7, Leer<ConfiguracionRespaldo>(programa, Ulid.New()).RetenerDiarios);

        // Text that does not parse as the option's integer type fails with CONFIG.VALOR_INVALIDO.
        await programa.Falla($"EstablecerValorDelSistema {Json(new { TenantId = tenant, Clave = "RESPALDO.RETENER_DIARIOS", ValorSerializado = "diez" })}", "CONFIG.VALOR_INVALIDO");
        // The system writer refuses law-level options and permission-protected ones, and unknown
        // keys fail as not found.
        await programa.Falla($"EstablecerValorDelSistema {Json(new { TenantId = tenant, Clave = "PRUEBA.TASA", ValorSerializado = "1" })}", "CONFIG.SISTEMA_OPCION_INMUTABLE_POR_LEY");
        await programa.Falla($"EstablecerValorDelSistema {Json(new { TenantId = tenant, Clave = "PRUEBA.PROTEGIDA", ValorSerializado = "true" })}", "CONFIG.SISTEMA_OPCION_PROTEGIDA");
        await programa.Falla($"EstablecerValorDelSistema {Json(new { TenantId = tenant, Clave = "PRUEBA.NADA", ValorSerializado = "1" })}", "CONFIG.OPCION_NO_ENCONTRADA");
    }

    [Fact]
    public async Task Una_plantilla_importada_rige_en_la_lectura_desde_que_entra_en_vigencia()
    {
        await using var programa = await Iniciar();
        await programa.Exito(RegistrarPrueba());
        var tenant = Ulid.New();
        await programa.Exito($"EstablecerValorDelSistema {Json(new { TenantId = tenant, Clave = "GLOBAL.PAIS", ValorSerializado = "CR" })}");
        var ahora = DateTimeOffset.UtcNow;

        // This version took effect two hours ago, so it governs at once and Tasa reads 13.
        await programa.Exito(Importar(Plantilla("prueba-1", ahora.AddHours(-2), ("PRUEBA.TASA", "13"))));
        Assert.Equal(13m, Leer<ConfiguracionPrueba>(programa, tenant).Tasa);

        // La importacion limpia la cache: la version nueva, ya vigente, se ve sin reiniciar; una futura no.
        await programa.Exito(Importar(Plantilla("prueba-2", ahora.AddHours(-1), ("PRUEBA.TASA", "4"))));
        // This version takes effect tomorrow, so the read below keeps prueba-2's 4 rather than 99.
        await programa.Exito(Importar(Plantilla("prueba-3", ahora.AddDays(1), ("PRUEBA.TASA", "99"))));
        Assert.Equal(4m, Leer<ConfiguracionPrueba>(programa, tenant).Tasa);
        // A repeated version string is refused even with different content and date.
        await programa.Falla(Importar(Plantilla("prueba-2", ahora, ("PRUEBA.TASA", "5"))), "CONFIG.PLANTILLA_YA_IMPORTADA");
    }

    /// <summary>
    /// Fixed tenant and branch ids. They are sent as strings inside commands and parsed with
    /// Ulid.Parse for reads.
    /// </summary>
    private const string Tenant = "01JD0000000000000000000001";
    private const string Sucursal = "01JD00000000000000000000S1";

    /// <summary>
    /// Creates the first owner of the fixed tenant. Afterwards the commands that failed with
    /// CONFIG.SIN_SESION succeed, so it also leaves a session open.
    /// </summary>
    private static readonly string PrimerPropietario =
        $$"""CrearPrimerPropietario {"TenantId":"{{Tenant}}","Correo":"ana.rojas@example.com","NombreCompleto":"Ana Rojas","Pin":"1234"}""";

    /// <summary>
    /// Without sucursal the write targets the company value; with one it writes that branch's
    /// override.
    /// </summary>
    private static string Establecer(string clave, string valor, string? sucursal = null) =>
        $"EstablecerValor {Json(new { Clave = clave, ValorSerializado = valor, SucursalId = sucursal })}";

    [Fact]
    public async Task EstablecerValor_fija_el_valor_de_empresa_y_el_de_una_sucursal_que_QuitarSobrescrituraSucursal_devuelve_al_de_empresa()
    {
        await using var programa = await Iniciar();
        await programa.Exito(RegistrarPrueba());
        // With no session yet, the write fails.
        await programa.Falla(Establecer("PRUEBA.LIMITE", "5"), "CONFIG.SIN_SESION");
        await programa.Exito(PrimerPropietario);
        var tenant = Ulid.Parse(Tenant);
        var sucursal = Ulid.Parse(Sucursal);

        await programa.Exito(Establecer("PRUEBA.LIMITE", "5"));
        var cambio = await programa.Exito(Establecer("PRUEBA.LIMITE", "9", Sucursal));
        Assert.Equal(Sucursal, cambio.GetProperty("SucursalId").GetString());
        // The company reads 5, the overridden branch reads 9, and an unknown branch falls back to
        // 5.
        Assert.Equal(5, Leer<ConfiguracionPrueba>(programa, tenant).Limite);
        Assert.Equal(9, Leer<ConfiguracionPrueba>(programa, tenant, sucursal).Limite);
        Assert.Equal(5, Leer<ConfiguracionPrueba>(programa, tenant, Ulid.New()).Limite);

        var quitar = $"QuitarSobrescrituraSucursal {Json(new { Clave = "PRUEBA.LIMITE", SucursalId = Sucursal })}";
        await programa.Exito(quitar);
        Assert.Equal(5, Leer<ConfiguracionPrueba>(programa, tenant, sucursal).Limite);
        // A second removal finds no override left.
        await programa.Falla(quitar, "CONFIG.SOBRESCRITURA_NO_EXISTE");

        // Saludo lacks branch scope, so a per-branch write is refused.
        await programa.Falla(Establecer("PRUEBA.SALUDO", "hola", Sucursal), "CONFIG.ALCANCE_INVALIDO");
        await programa.Falla(Establecer("PRUEBA.LIMITE", "cinco"), "CONFIG.VALOR_INVALIDO");
        await programa.Falla(Establecer("PRUEBA.NADA", "1"), "CONFIG.OPCION_NO_ENCONTRADA");
    }

    [Fact]
    public async Task Un_valor_de_ley_distinto_de_la_plantilla_exige_CONFIG_OVERRIDE_NORMATIVO_y_el_permiso_de_la_opcion()
    {
        await using var programa = await Iniciar();
        await programa.Exito(RegistrarPrueba());
        // The template holds Tasa 13 and Fijo 2 and took effect five minutes ago; the later checks
        // compare against these values.
        await programa.Exito(Importar(Plantilla("ley-1", DateTimeOffset.UtcNow.AddMinutes(-5), ("PRUEBA.TASA", "13"), ("PRUEBA.FIJO", "2"))));
        await programa.Exito(PrimerPropietario);
        // The lowercase code is accepted for the CR template.
        await programa.Exito("SeleccionarPais {\"CodigoPais\":\"cr\"}");
        // Creates a second user with authority level 2; the returned string is its id, used for
        // the permission assignment.
        var luis = (await programa.Exito("""CrearUsuario {"NombreUsuario":"luis","NombreCompleto":"Luis Mora","Pin":"5678","NivelAutoridad":2}""")).GetString();
        // The user gets only ADMIN.EDITAR_USUARIO under a custom role, so it lacks
        // ADMIN.GESTIONAR_PERMISOS and the override permission.
        var permiso = Administracion.Domain.Permiso.Crear("ADMIN.EDITAR_USUARIO", "-", "-").Valor!.Id;
        await programa.Exito($"AsignarPermisosUsuario {Json(new { UsuarioId = luis, PermisoIds = new[] { permiso }, NombreRolPersonalizado = "Cajero" })}");

        // Writing the template's own 13 is not an override; 15 is.
        Assert.False((await programa.Exito(Establecer("PRUEBA.TASA", "13"))).GetProperty("FueOverrideDeLey").GetBoolean());
        Assert.True((await programa.Exito(Establecer("PRUEBA.TASA", "15"))).GetProperty("FueOverrideDeLey").GetBoolean());
        await programa.Falla(Establecer("PRUEBA.FIJO", "3"), "CONFIG.OPCION_BLOQUEADA_POR_LEY");
        Assert.Equal(15m, Leer<ConfiguracionPrueba>(programa, Ulid.Parse(Tenant)).Tasa);

        await programa.Exito("CerrarSesion");
        await programa.Exito($$"""AutenticarUsuario {"TenantId":"{{Tenant}}","NombreUsuario":"luis","Pin":"5678"}""");
        // 14 differs from the template's 13, and this user may not override a law value.
        await programa.Falla(Establecer("PRUEBA.TASA", "14"), "CONFIG.OVERRIDE_REQUIERE_PERMISO");
        await programa.Falla(Establecer("PRUEBA.PROTEGIDA", "true"), "CONFIG.PERMISO_DENEGADO");
        // A preferential option with no required permission is still writable by this user.
        await programa.Exito(Establecer("PRUEBA.LIMITE", "3"));
    }

    [Fact]
    public async Task SeleccionarPais_siembra_la_plantilla_y_las_diferencias_de_ley_se_detectan_y_se_aplican()
    {
        await using var programa = await Iniciar();
        await programa.Exito(RegistrarPrueba());
        await programa.Exito(Importar(Plantilla("ley-1", DateTimeOffset.UtcNow.AddMinutes(-5),
            ("PRUEBA.TASA", "13"), ("PRUEBA.FIJO", "2"), ("PRUEBA.SALUDO", "hola"))));
        await programa.Exito(PrimerPropietario);
        // With no country selected, detection has no template to compare against.
        await programa.Falla("DetectarDiferenciasPlantilla", "CONFIG.SIN_PAIS_SELECCIONADO");
        // No template exists for XX.
        await programa.Falla("SeleccionarPais {\"CodigoPais\":\"XX\"}", "CONFIG.PLANTILLA_NO_ENCONTRADA");

        var resumen = await programa.Exito("SeleccionarPais {\"CodigoPais\":\"CR\"}");
        // The summary must show one applied, none kept and two without definition; the reads below
        // confirm that Saludo was seeded and the country stored.
        Assert.Equal((1, 0, 2), (resumen.GetProperty("Aplicados").GetInt32(), resumen.GetProperty("Conservados").GetInt32(), resumen.GetProperty("SinDefinicion").GetInt32()));
        var tenant = Ulid.Parse(Tenant);
        Assert.Equal(("hola", "CR"), (Leer<ConfiguracionPrueba>(programa, tenant).Saludo, Leer<Configuracion.Application.Configuracion.ConfiguracionGlobal>(programa, tenant).Pais));

        await programa.Exito(Establecer("PRUEBA.TASA", "15"));
        // After Tasa is set to 15, only Tasa and Fijo differ from the template; Fijo's current
        // value renders as empty, and Saludo matches, so it is absent.
        var diferencias = (await programa.Exito("DetectarDiferenciasPlantilla")).EnumerateArray()
            .ToDictionary(d => d.GetProperty("ClaveOpcion").GetString()!, d => d.GetProperty("ValorActual").ToString());
        Assert.Equal(new Dictionary<string, string> { ["PRUEBA.TASA"] = "15", ["PRUEBA.FIJO"] = "" }, diferencias);

        // Limite is not in the template, so confirming it fails the whole request.
        await programa.Falla("AplicarActualizacionPlantilla {\"ClavesConfirmadas\":[\"PRUEBA.LIMITE\"]}", "CONFIG.CLAVE_FUERA_DE_PLANTILLA");
        var aplicados = await programa.Exito("AplicarActualizacionPlantilla {\"ClavesConfirmadas\":[\"PRUEBA.TASA\",\"PRUEBA.FIJO\"]}");
        Assert.Equal(2, aplicados.GetProperty("Actualizados").GetInt32());
        // Both confirmed keys now hold the template values 13 and 2, and a new detection finds no
        // differences.
        Assert.Equal((13m, 2), (Leer<ConfiguracionPrueba>(programa, tenant).Tasa, Leer<ConfiguracionPrueba>(programa, tenant).Fijo));
        Assert.Equal(0, (await programa.Exito("DetectarDiferenciasPlantilla")).GetArrayLength());
    }

    [Fact]
    public async Task EstablecerCredencial_guarda_el_secreto_cifrado_y_el_proveedor_de_credenciales_lo_devuelve_en_claro()
    {
        // Both starts share this folder, which holds the machine key and the database.
        var carpeta = Path.Combine(Path.GetTempPath(), $"evdero-prueba-{Guid.NewGuid():N}");
        var contexto = new ContextoConfiguracion(Ulid.Parse(Tenant));
        await using (var programa = await Iniciar(carpeta))
        {
            await programa.Exito(RegistrarPrueba());
            await programa.Exito(PrimerPropietario);
            await programa.Exito($"EstablecerCredencial {Json(new { Clave = "PRUEBA.CLAVE_SERVICIO", ValorEnClaro = "s3creto" })}");
            // A plain read returns the stored form, which must be non-empty and must not contain
            // the plain text.
            var guardado = Leer<ConfiguracionPrueba>(programa, contexto.TenantId).ClaveServicio;
            Assert.NotEqual("", guardado);
            Assert.DoesNotContain("s3creto", guardado);
        }

        // La clave de maquina queda en la carpeta de datos: otro arranque lee el secreto.
        Assert.True(File.Exists(Path.Combine(carpeta, "machine.key")));
        // A fresh start on the same folder reuses machine.key, so it can decrypt the secret
        // written before.
        await using var otro = await Iniciar(carpeta);
        using var alcance = otro.Servicios.CreateScope();
        var credenciales = alcance.ServiceProvider.GetRequiredService<IProveedorCredenciales>();
        Assert.Equal("s3creto", await credenciales.ObtenerAsync(contexto, "PRUEBA.CLAVE_SERVICIO", CancellationToken.None));
        // An option with no stored credential returns null.
        Assert.Null(await credenciales.ObtenerAsync(contexto, "PRUEBA.SALUDO", CancellationToken.None));
    }

    [Fact]
    public async Task La_longitud_del_PIN_escrita_con_EstablecerValor_es_la_que_exige_CrearUsuario()
    {
        await using var programa = await Iniciar();
        await programa.Exito(PrimerPropietario);

        // With the PIN length set to 6, a four-digit PIN fails and a six-digit one is accepted.
        await programa.Exito(Establecer("ADMINISTRACION.LONGITUD_PIN", "6"));
        await programa.Falla("""CrearUsuario {"NombreUsuario":"luis","NombreCompleto":"Luis Mora","Pin":"5678","NivelAutoridad":2}""", "ADMIN.PIN_INVALIDO");
        await programa.Exito("""CrearUsuario {"NombreUsuario":"luis","NombreCompleto":"Luis Mora","Pin":"567890","NivelAutoridad":2}""");
    }
}
