/*
 * Tests for the e-mail notification queue for invoices. Commands enqueue a message per
 * comprobante, process the queue and read its state. Delivery goes to a test relay that writes
 * each accepted message into a folder. `Documentos` supplies the comprobante files and
 * `RelojDePrueba` controls time. Together these cover sending, rejection, retry with backoff and
 * background dispatch at startup.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json;
using Evdero.Notificaciones.Application.Puertos;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Correo;
using Microsoft.Extensions.DependencyInjection;

namespace Evdero.Tests;

public sealed class NotificacionesTests
{
    /// <summary>
    /// One tenant id for the whole class, used by every enqueue, state query and link.
    /// </summary>
    private static readonly Ulid Tenant = Ulid.New();
    /// <summary>
    /// Fixed emission time; `Encolar` sends the same value, so the attachment names in `Nombres`
    /// match what the relay receives in the tests that use `Documentos`.
    /// </summary>
    private static readonly DateTimeOffset Emision = new(2026, 12, 10, 15, 0, 0, TimeSpan.FromHours(-6));
    private static readonly byte[] LogoPng = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGP4z8AAAAMBAQDJ/pLvAAAAAElFTkSuQmCC");
    private static readonly (string Pdf, string Xml, string Respuesta) Nombres =
        NombresArchivoComprobante.Componer("Factura Electronica", "Soda La Esquina", Emision);

    /// <summary>El programa con el relay en <c>cuentacentral.json</c> y los documentos de comprobante que da la prueba.</summary>
    private static async Task<ProgramaDePrueba> Iniciar(
        ServidoresDePrueba? servidores, Documentos? documentos, Action<IServiceCollection>? ajustar = null, string? carpeta = null)
    {
        // Each start gets a unique temporary folder unless one is given. Reusing a folder lets a
        // second program see what the first stored.
        carpeta ??= Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), $"evdero-prueba-{Guid.NewGuid():N}")).FullName;
        // Without servers no `cuentacentral.json` is written, and processing then fails with an
        // error that mentions that file.
        if (servidores is not null)
            File.WriteAllText(Path.Combine(carpeta, "cuentacentral.json"), $$"""{"Url":"{{servidores.Url}}"}""");
        return await ProgramaDePrueba.IniciarAsync(carpeta, s =>
        {
            // When no test documents are given, nothing is registered here, and the end-to-end
            // test relies on the program's own document source.
            if (documentos is not null)
                s.AddSingleton<IProveedorDocumentosComprobante>(documentos);
            ajustar?.Invoke(s);
        });
    }

    /// <summary>
    /// The HTML body references the logo through `LogoCorreoComprobante.ReferenciaHtml`, and the
    /// relay output later lists the logo as an inline part.
    /// </summary>
    private static string Encolar(Ulid comprobante, string destinatario = "cliente@correo.cr") =>
        $"EncolarFacturaPorCorreo " + JsonSerializer.Serialize(new
        {
            TenantId = Tenant.ToString(), ComprobanteId = comprobante.ToString(), Destinatario = destinatario,
            DestinatarioCopia = "soda@correo.cr", Asunto = "Su factura de Soda La Esquina",
            CuerpoHtml = $"<img src=\"{LogoCorreoComprobante.ReferenciaHtml}\"><p>Adjuntamos su factura.</p>",
            CuerpoTexto = $"Adjuntamos su factura y la respuesta de Hacienda ({Nombres.Respuesta}).",
            NombreComercialEmisor = "Soda La Esquina", EtiquetaTipoComprobante = "Factura Electronica", FechaEmision = Emision,
        });

    /// <summary>
    /// Returns the state name and the last error, which is null once a message is sent.
    /// </summary>
    private static async Task<(string Estado, string? Error)> Estado(ProgramaDePrueba programa, Ulid comprobante)
    {
        var valor = await programa.Exito($$"""ObtenerEstadoNotificacionCorreo {"TenantId":"{{Tenant}}","ComprobanteId":"{{comprobante}}"}""");
        return (valor.GetProperty("Estado").GetString()!, valor.GetProperty("UltimoError").GetString());
    }

    private static Task<JsonElement> Procesar(ProgramaDePrueba programa) =>
        programa.Exito($$"""ProcesarColaNotificaciones {"TenantId":"{{Tenant}}"}""");

    [Fact]
    public async Task La_factura_aceptada_por_Hacienda_llega_al_relay_con_su_pdf_sus_dos_xml_y_el_logo_de_la_sucursal()
    {
        await using var servidores = await ServidoresDePrueba.IniciarAsync();
        await using var p = await Iniciar(servidores, null);
        await Vincular(p, servidores);
        await p.Exito($$"""CrearPrimerPropietario {"TenantId":"{{Tenant}}","Correo":"duena@soda.cr","NombreCompleto":"Ana Mora","Pin":"4829"}""");
        var sucursal = (await p.Exito("""CrearSucursal {"Nombre":"Central"}""")).GetString();
        await p.Exito($$"""ActualizarSucursal {"SucursalId":"{{sucursal}}"}""");
        await p.Exito($$"""ActualizarLogoSucursal {"SucursalId":"{{sucursal}}","Logo":"{{Convert.ToBase64String(LogoPng)}}"}""");
        // Creates the register and selects it in one step, nesting the creation command inside the
        // selection.
        await p.Exito($$"""SeleccionarCaja {"CajaId":"{{(await p.Exito($$$"""CrearCaja {"SucursalId":"{{{sucursal}}}","Nombre":"Caja 1"}""")).GetString()}}"}""");
        await p.Exito("""ConfigurarPuntoEmision {"CodigoSucursal":"001","NombreTerminal":"Caja 1"}""");
        // Sets the issuer data and points the token and reception URLs at the test servers.
        foreach (var (clave, valor) in new[] { ("NUMERO_IDENTIFICACION_EMISOR", "3101123456"), ("NOMBRE_LEGAL_EMISOR", "Soda La Esquina"),
                     ("CORREO_EMISOR", "soda@correo.cr"), ("CODIGO_ACTIVIDAD_EMISOR", "561001"),
                     ("URL_TOKEN_PRUEBAS", servidores.Url + "/hacienda/token"), ("URL_API_RECEPCION_PRUEBAS", servidores.Url + "/hacienda/recepcion/v1/") })
            await p.Exito($$"""EstablecerValor {"Clave":"FISCAL.{{clave}}","ValorSerializado":"{{valor}}"}""");
        await p.Exito("""EstablecerCredencial {"Clave":"FISCAL.USUARIO_ATV_PRUEBAS","ValorEnClaro":"usuario-atv"}""");
        await p.Exito("""EstablecerCredencial {"Clave":"FISCAL.CONTRASENA_ATV_PRUEBAS","ValorEnClaro":"clave-atv"}""");
        using (var rsa = RSA.Create(2048))
        {
            var ruta = Path.Combine(p.Carpeta, "llave.p12");
            // Self-signed certificate valid from a day ago for one year. Its serial number carries
            // the same identification set as the issuer number above.
            using var certificado = new CertificateRequest("CN=Soda La Esquina, SERIALNUMBER=CPJ-3101123456", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)
                .CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(1));
            // Exported as PKCS#12 protected by "4321", the same PIN passed when registering the
            // key.
            File.WriteAllBytes(ruta, certificado.Export(X509ContentType.Pkcs12, "4321"));
            await p.Exito($$"""RegistrarLlaveCriptografica {"Ambiente":"Pruebas","RutaP12":"{{ruta}}","Pin":"4321"}""");
        }

        // The single line is priced at 5000 and the card payment is 5650, that is, 5000 with 13 %
        // added.
        var factura = Ulid.Parse((await p.Exito("""
            EmitirComprobante {"CuentaId":"01JD0000000000000000000011","Lineas":[{"CodigoCabys":"6331000000000","Detalle":"Casado","Cantidad":1,"PrecioUnitario":5000}],
              "Pagos":[{"Medio":"Tarjeta","Monto":5650}],
              "Receptor":{"NombreLegal":"Cliente Frecuente S.A.","TipoIdentificacion":"Juridica","NumeroIdentificacion":"3101999999","CorreoElectronico":"cliente@correo.cr"}}
            """)).GetProperty("Id").GetString()!);
        await p.Exito("EnviarComprobantesPendientes");
        await p.Exito("ConsultarComprobantesPendientes"); // procesando
        // A second poll is needed before the comprobante can be notified as accepted.
        await p.Exito("ConsultarComprobantesPendientes");
        await p.Exito("NotificarComprobantesAceptados");
        // The notification is only sent when the queue is processed, after the accepted
        // comprobante has been enqueued.
        await Procesar(p);

        Assert.Equal(("Enviada", null), await Estado(p, factura));
        var correo = Assert.Single(Directory.GetDirectories(Path.Combine(servidores.Carpeta, "correos")));
        // Unlike `Nombres`, these names come from the accented label and the current time.
        var (pdf, xml, respuesta) = NombresArchivoComprobante.Componer("Factura Electrónica", "Soda La Esquina", DateTimeOffset.Now);
        Assert.StartsWith("%PDF", File.ReadAllText(Path.Combine(correo, pdf)));
        Assert.Contains("<Clave>", File.ReadAllText(Path.Combine(correo, xml)));
        Assert.Contains("<MensajeHacienda", File.ReadAllText(Path.Combine(correo, respuesta)));
        Assert.Equal(LogoPng, File.ReadAllBytes(Path.Combine(correo, "logo.png")));
        Assert.Contains("Cco: soda@correo.cr", File.ReadAllText(Path.Combine(correo, "mensaje.txt")));
    }

    [Fact]
    public async Task Encolar_es_idempotente_por_comprobante_y_su_estado_se_lee()
    {
        var documentos = new Documentos();
        await using var programa = await Iniciar(null, documentos);
        var comprobante = Ulid.New();
        documentos.Agregar(comprobante);

        // Before anything is enqueued the state query returns no `Valor`, so `Enviar` is used to
        // read the raw response without asserting success.
        Assert.False((await programa.Enviar($$"""ObtenerEstadoNotificacionCorreo {"TenantId":"{{Tenant}}","ComprobanteId":"{{comprobante}}"}""")).TryGetProperty("Valor", out _));
        await programa.Exito(Encolar(comprobante));
        // A second enqueue for the same comprobante, even with another recipient, succeeds and
        // leaves a single pending entry.
        await programa.Exito(Encolar(comprobante, "otro@correo.cr"));
        Assert.Equal(("Pendiente", null), await Estado(programa, comprobante));
        // A blank recipient is rejected at enqueue time.
        await programa.Falla(Encolar(Ulid.New(), " "), "NOTIFICACIONES.DESTINATARIO_INVALIDO");

        // Sin relay configurado el envio falla y queda para reintentarse.
        await Procesar(programa);
        // The failure is kept as `EnError`, with the cause recorded as the last error.
        var (estado, error) = await Estado(programa, comprobante);
        Assert.Equal("EnError", estado);
        Assert.Contains("cuentacentral.json", error);
    }

    [Fact]
    public async Task La_cola_envia_por_el_relay_el_pdf_los_xml_y_el_logo_intercalado()
    {
        await using var servidores = await ServidoresDePrueba.IniciarAsync();
        var documentos = new Documentos();
        await using var programa = await Iniciar(servidores, documentos);
        await Vincular(programa, servidores);
        var comprobante = Ulid.New();
        documentos.Agregar(comprobante);

        await programa.Exito(Encolar(comprobante));
        await Procesar(programa);

        Assert.Equal(("Enviada", null), await Estado(programa, comprobante));
        var correo = Assert.Single(Directory.GetDirectories(Path.Combine(servidores.Carpeta, "correos")));
        // The PDF text embeds the comprobante id, so this proves the attachments came from the
        // right documents.
        Assert.Equal("%PDF-1.4 " + comprobante, File.ReadAllText(Path.Combine(correo, Nombres.Pdf)));
        Assert.Equal("<FacturaElectronica/>", File.ReadAllText(Path.Combine(correo, Nombres.Xml)));
        Assert.Equal("<MensajeHacienda/>", File.ReadAllText(Path.Combine(correo, Nombres.Respuesta)));
        Assert.Equal(LogoPng, File.ReadAllBytes(Path.Combine(correo, "logo.png")));
        var mensaje = File.ReadAllText(Path.Combine(correo, "mensaje.txt"));
        Assert.Contains("Para: cliente@correo.cr", mensaje);
        Assert.Contains("Cco: soda@correo.cr", mensaje);
        Assert.Contains("logo.png (image/png, inline, cid:logo-negocio)", mensaje);

        // Enviada no se vuelve a enviar.
        await Procesar(programa);
        // Still one message folder after a second pass.
        Assert.Single(Directory.GetDirectories(Path.Combine(servidores.Carpeta, "correos")));
    }

    [Fact]
    public async Task Un_correo_que_el_relay_rechaza_queda_rechazado_con_su_motivo_y_no_se_reintenta()
    {
        await using var servidores = await ServidoresDePrueba.IniciarAsync();
        var documentos = new Documentos();
        await using var programa = await Iniciar(servidores, documentos);
        await Vincular(programa, servidores);
        var comprobante = Ulid.New();
        documentos.Agregar(comprobante);

        // This address is accepted when enqueued; only the relay rejects it.
        await programa.Exito(Encolar(comprobante, "cliente-sin-arroba"));
        await Procesar(programa);

        // The relay's 400 becomes a final `Rechazada` state with that message, and no message
        // folder is written.
        Assert.Equal(("Rechazada", "El servicio de correo respondió 400."), await Estado(programa, comprobante));
        Assert.Empty(Directory.GetDirectories(Path.Combine(servidores.Carpeta, "correos")));
    }

    [Fact]
    public async Task Sin_token_o_sin_documentos_se_reintenta_despues_del_backoff()
    {
        await using var servidores = await ServidoresDePrueba.IniciarAsync();
        var documentos = new Documentos();
        var reloj = new RelojDePrueba();
        // The test clock replaces the program's time source, so backoff waits depend only on
        // `Avanzar`.
        await using var programa = await Iniciar(servidores, documentos, s => s.AddSingleton<TimeProvider>(reloj));
        var comprobante = Ulid.New();

        await programa.Exito(Encolar(comprobante));
        await Procesar(programa);
        // The first failure: the test has not added these documents yet.
        Assert.StartsWith("No se pudieron obtener los documentos", (await Estado(programa, comprobante)).Error);

        documentos.Agregar(comprobante);
        // 61 s passes the first 60 s wait. The next attempt gets the documents but fails again
        // because the terminal is not linked yet.
        reloj.Avanzar(TimeSpan.FromSeconds(61));
        await Procesar(programa);
        Assert.Equal(("EnError", "Esta terminal no está vinculada a una cuenta de EVDERO, así que no puede enviar correo."), await Estado(programa, comprobante));

        // Segundo fallo: espera 2 x 60 s.
        await Vincular(programa, servidores);
        // After the second failure the wait is 120 s: at 100 s the attempt is not due yet, and 21
        // s more (121 s) lets it send.
        reloj.Avanzar(TimeSpan.FromSeconds(100));
        await Procesar(programa);
        Assert.Equal("EnError", (await Estado(programa, comprobante)).Estado);
        reloj.Avanzar(TimeSpan.FromSeconds(21));
        await Procesar(programa);
        Assert.Equal("Enviada", (await Estado(programa, comprobante)).Estado);
    }

    [Fact]
    public async Task Al_arrancar_la_cola_se_despacha_sola_en_segundo_plano()
    {
        await using var servidores = await ServidoresDePrueba.IniciarAsync();
        var documentos = new Documentos();
        var comprobante = Ulid.New();
        documentos.Agregar(comprobante);
        string carpeta;
        // The first program is disposed at the end of this block, so the second one starts on the
        // same folder with a message already queued.
        await using (var antes = await Iniciar(servidores, documentos))
        {
            await Vincular(antes, servidores);
            await antes.Exito(Encolar(comprobante));
            carpeta = antes.Carpeta;
        }

        await using var programa = await Iniciar(servidores, documentos, carpeta: carpeta);
        // Polls up to 50 times at 200 ms, about 10 s, without calling `Procesar`, so only
        // background dispatch can make the message `Enviada`.
        for (var i = 0; i < 50 && (await Estado(programa, comprobante)).Estado != "Enviada"; i++)
            await Task.Delay(200);
        Assert.Equal(("Enviada", null), await Estado(programa, comprobante));
    }

    /// <summary>Vincula el tenant a la Cuenta Central por correo: su token de sincronizacion es el que el relay acepta.</summary>
    private static async Task Vincular(ProgramaDePrueba programa, ServidoresDePrueba servidores)
    {
        const string correo = "duena@soda.cr";
        await programa.Exito($$"""SolicitarCodigoVerificacion {"Correo":"{{correo}}"}""");
        // The verification code is read from the file the test server writes for this address.
        var codigo = File.ReadAllText(Path.Combine(servidores.Carpeta, "codigos", $"{correo}.txt"));
        var identidad = await programa.Exito($$"""VerificarIdentidadPorCorreo {"Correo":"{{correo}}","Codigo":"{{codigo}}","TenantIdCandidato":"{{Tenant}}"}""");
        // The identity returned by verification is passed back as raw JSON to persist the link.
        await programa.Exito($"PersistirCuentaVinculada {{\"Identidad\":{identidad.GetRawText()}}}");
    }

    /// <summary>Los documentos de los comprobantes que la prueba agrega; los demas fallan.</summary>
    public sealed class Documentos : IProveedorDocumentosComprobante
    {
        /// <summary>
        /// Comprobantes the test has added; adding one twice has no effect.
        /// </summary>
        private readonly HashSet<Ulid> _comprobantes = [];

        public void Agregar(Ulid comprobante) => _comprobantes.Add(comprobante);

        /// <summary>
        /// Known ids get fixed PDF, XML, response and logo bytes. Any other id fails with a
        /// not-found code, which is how the backoff test simulates missing documents.
        /// </summary>
        public Task<Result<DocumentosComprobante?>> ObtenerAsync(Ulid tenantId, Ulid comprobanteId, CancellationToken ct) =>
            Task.FromResult(_comprobantes.Contains(comprobanteId)
                ? Result.Exitoso<DocumentosComprobante?>(new DocumentosComprobante(
                    Encoding.UTF8.GetBytes("%PDF-1.4 " + comprobanteId), Encoding.UTF8.GetBytes("<FacturaElectronica/>"),
                    Encoding.UTF8.GetBytes("<MensajeHacienda/>"), LogoPng))
                : Result.Fallido<DocumentosComprobante?>("FACTURACION.COMPROBANTE_NO_ENCONTRADO", "No existe el comprobante."));
    }

    private sealed class RelojDePrueba : TimeProvider
    {
        /// <summary>
        /// Starts at the real current time and only moves when the test calls `Avanzar`.
        /// </summary>
        private DateTimeOffset _ahora = DateTimeOffset.UtcNow;

        public void Avanzar(TimeSpan lapso) => _ahora += lapso;

        /// <summary>
        /// Only the UTC time is overridden; everything else in `TimeProvider` keeps its base
        /// behaviour.
        /// </summary>
        public override DateTimeOffset GetUtcNow() => _ahora;
    }
}
