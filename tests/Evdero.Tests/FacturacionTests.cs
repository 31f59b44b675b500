/*
 * Drives the invoicing commands of a test program end to end: fiscal point of sale and printer
 * setup, signing-key registration, issuing tickets, invoices and credit or debit notes, history
 * and PDF output, sending to and polling a local Hacienda server, and email queuing. Setup is
 * layered: IniciarEnCajaAsync gives an owner session with a branch, a logo and a selected
 * register. IniciarListoParaEmitirAsync adds the emission point, the issuer values and optionally
 * a key, and ApuntarAHaciendaAsync redirects the tax endpoints and credentials to a given URL. The
 * Cuenta and CuentaConCliente command texts are reused, so repeated sends exercise idempotence.
 * Signed XML files are checked directly with SignedXml and XmlDocument.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text.Json;
using System.Xml;
using Evdero.Stubs.Servidores;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.Extensions.DependencyInjection;

namespace Evdero.Tests;

/// <summary>
/// Facturacion: punto de emision, terminal e impresora; llave criptografica; comprobantes emitidos y firmados;
/// notas; historial, PDF y XML; envio a Hacienda (sustituto de ATV) y su respuesta.
/// </summary>
public sealed class FacturacionTests
{
    /// <summary>
    /// Fixed tenant id, used in setup and in the notification-status queries that take a tenant
    /// explicitly.
    /// </summary>
    private const string Tenant = "01JD0000000000000000000001";
    /// <summary>
    /// Base64 image data sent as the branch logo; the PDF test looks for the image object it
    /// produces.
    /// </summary>
    private const string LogoPng = "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGP4z8AAAAMBAQDJ/pLvAAAAAElFTkSuQmCC";

    /// <summary>
    /// Ticket case: no receptor and a cash payment equal to the total; the asserted 11515.5 carries
    /// the account-level MontoServicio10 of 950, not the line's 800 added on top of it.
    /// </summary>
    private const string Cuenta = """
        EmitirComprobante {"CuentaId":"01JD0000000000000000000010","Lineas":[
          {"CodigoCabys":"6331000000000","Detalle":"Casado con pollo","Cantidad":2,"PrecioUnitario":4000,"MontoServicio10":800},
          {"CodigoCabys":"2399000000000","Detalle":"Refresco natural","Cantidad":1,"PrecioUnitario":1500,"MontoDescuento":150,"NaturalezaDescuento":"Cortesia de la casa"}],
          "Pagos":[{"Medio":"Efectivo","Monto":11515.5}],"MontoServicio10":950}
        """;

    /// <summary>
    /// Same shape with a Receptor, which makes the result a Factura; 5000 plus 13 % VAT is 5650,
    /// both the card payment and the balance the notes later draw down.
    /// </summary>
    private const string CuentaConCliente = """
        EmitirComprobante {"CuentaId":"01JD0000000000000000000011","Lineas":[{"CodigoCabys":"6331000000000","Detalle":"Casado","Cantidad":1,"PrecioUnitario":5000}],
          "Pagos":[{"Medio":"Tarjeta","Monto":5650}],
          "Receptor":{"NombreLegal":"Cliente Frecuente S.A.","TipoIdentificacion":"Juridica","NumeroIdentificacion":"3101999999","CorreoElectronico":"cliente@example.com"}}
        """;

    /// <summary>El primer propietario en sesion, con sucursal y caja.</summary>
    private static async Task<ProgramaDePrueba> IniciarEnCajaAsync()
    {
        var p = await ProgramaDePrueba.IniciarAsync();
        await p.Exito($$"""CrearPrimerPropietario {"TenantId":"{{Tenant}}","Correo":"ana.rojas@example.com","NombreCompleto":"Ana Rojas","Pin":"1234"}""");
        var sucursal = (await p.Exito("""CrearSucursal {"Nombre":"Central"}""")).GetString();
        await p.Exito($$"""ActualizarSucursal {"SucursalId":"{{sucursal}}"}""");
        await p.Exito($$"""ActualizarLogoSucursal {"SucursalId":"{{sucursal}}","Logo":"{{LogoPng}}"}""");
        // The register is created and selected in one statement; the inner raw literal uses three
        // dollar signs so its braces can sit inside the outer two-dollar interpolation.
        await p.Exito($$"""SeleccionarCaja {"CajaId":"{{(await p.Exito($$$"""CrearCaja {"SucursalId":"{{{sucursal}}}","Nombre":"Caja 1"}""")).GetString()}}"}""");
        return p;
    }

    /// <summary>Punto de emision, datos del emisor y una llave .p12 hecha para la prueba.</summary>
    private static async Task<ProgramaDePrueba> IniciarListoParaEmitirAsync(bool conLlave = true)
    {
        var p = await IniciarEnCajaAsync();
        // Runs after a register is selected, since the terminal is tied to the selected register,
        // as the second terminal in the setup test shows.
        await p.Exito("""ConfigurarPuntoEmision {"CodigoSucursal":"001","NombreTerminal":"Caja 1"}""");
        // Issuer identity values go in under the FISCAL. prefix through EstablecerValor.
        foreach (var (clave, valor) in new[] { ("NUMERO_IDENTIFICACION_EMISOR", "3101123456"), ("NOMBRE_LEGAL_EMISOR", "Restaurante La Prueba S.A."),
                     ("CORREO_EMISOR", "facturas@laprueba.cr"), ("CODIGO_ACTIVIDAD_EMISOR", "561001") })
            await p.Exito($$"""EstablecerValor {"Clave":"FISCAL.{{clave}}","ValorSerializado":"{{valor}}"}""");
        // With conLlave false the caller can check the missing-key path before registering a key
        // itself.
        if (conLlave)
            await p.Exito($$"""RegistrarLlaveCriptografica {"Ambiente":"Pruebas","RutaP12":"{{Llave(p.Carpeta, DateTimeOffset.UtcNow.AddYears(1))}}","Pin":"4321"}""");
        return p;
    }

    /// <summary>Un .p12 con llave RSA, PIN 4321, que vence en la fecha dada.</summary>
    private static string Llave(string carpeta, DateTimeOffset vence)
    {
        // A self-signed certificate valid from two years before the given expiry up to it, so
        // passing yesterday yields a key that is already expired.
        using var rsa = RSA.Create(2048);
        var pedido = new CertificateRequest("CN=Restaurante La Prueba, SERIALNUMBER=CPJ-3101123456", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        using var certificado = pedido.CreateSelfSigned(vence.AddYears(-2), vence);
        // A random file name lets several keys sit in the same program folder.
        var ruta = Path.Combine(carpeta, $"llave-{Guid.NewGuid():N}.p12");
        File.WriteAllBytes(ruta, certificado.Export(X509ContentType.Pkcs12, "4321"));
        return ruta;
    }

    private static bool FirmaVerifica(string rutaXml)
    {
        // PreserveWhitespace must stay on: reformatting whitespace changes the signed bytes and
        // the digest check would fail.
        var documento = new XmlDocument { PreserveWhitespace = true };
        documento.Load(rutaXml);
        var firma = new SignedXml(documento);
        // Uses the first Signature element in the XML-DSig namespace; with none present, LoadXml
        // gets null and throws instead of returning false.
        firma.LoadXml((XmlElement)documento.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl)[0]!);
        // With no argument, CheckSignature verifies against the key carried in the signature's
        // KeyInfo.
        return firma.CheckSignature();
    }

    private static XmlDocument Cargar(string rutaXml)
    {
        var documento = new XmlDocument();
        documento.Load(rutaXml);
        return documento;
    }

    /// <summary>
    /// First element with that tag name anywhere in the file, or an empty string when there is
    /// none.
    /// </summary>
    private static string Texto(string rutaXml, string elemento) => Cargar(rutaXml).GetElementsByTagName(elemento)[0]?.InnerText ?? "";

    [Fact]
    public async Task La_sucursal_queda_como_punto_de_emision_y_la_caja_como_terminal_con_su_impresora()
    {
        await using var p = await IniciarEnCajaAsync();

        // A one-digit branch code is refused while "001" passes, and a printer can't be set before
        // a terminal exists.
        await p.Falla("""ConfigurarPuntoEmision {"CodigoSucursal":"1","NombreTerminal":"Caja 1"}""", "FACTURACION.CODIGO_SUCURSAL_INVALIDO");
        await p.Falla("""ConfigurarImpresora {"TipoConexion":"Red","DireccionIp":"127.0.0.1"}""", "FACTURACION.TERMINAL_NO_REGISTRADA");
        var punto = await p.Exito("""ConfigurarPuntoEmision {"CodigoSucursal":"001","NombreTerminal":"Caja 1","NombreEquipo":"PC-1"}""");
        // The first terminal gets code 00001; repeating the same branch and terminal name returns
        // the existing record, flagged YaExistia, with the same TerminalFiscalId.
        Assert.Equal("00001", punto.GetProperty("CodigoTerminal").GetString());
        Assert.False(punto.GetProperty("YaExistia").GetBoolean());
        var otraVez = await p.Exito("""ConfigurarPuntoEmision {"CodigoSucursal":"001","NombreTerminal":"Caja 1"}""");
        Assert.True(otraVez.GetProperty("YaExistia").GetBoolean());
        Assert.Equal(punto.GetProperty("TerminalFiscalId").GetString(), otraVez.GetProperty("TerminalFiscalId").GetString());

        // Switching to another register and naming a second terminal allocates the next code,
        // 00002.
        await p.Exito("""SeleccionarCaja {"CajaId":"01JD0000000000000000000004"}""");
        Assert.Equal("00002", (await p.Exito("""ConfigurarPuntoEmision {"CodigoSucursal":"001","NombreTerminal":"Caja 2"}""")).GetProperty("CodigoTerminal").GetString());

        // A network printer needs an IP address and a USB printer needs a port; with an IP and
        // port 9100 the network setup passes.
        await p.Falla("""ConfigurarImpresora {"TipoConexion":"Red"}""", "FACTURACION.IMPRESORA_IP_REQUERIDA");
        await p.Falla("""ConfigurarImpresora {"TipoConexion":"Usb"}""", "FACTURACION.IMPRESORA_PUERTO_USB_REQUERIDO");
        await p.Exito("""ConfigurarImpresora {"TipoConexion":"Red","DireccionIp":"127.0.0.1","PuertoRed":9100}""");
    }

    [Fact]
    public async Task La_llave_se_rechaza_con_pin_equivocado_o_vencida_y_una_nueva_reemplaza_a_la_activa()
    {
        await using var p = await IniciarEnCajaAsync();
        var llave = Llave(p.Carpeta, DateTimeOffset.UtcNow.AddYears(1));

        // The wrong PIN fails when the container is opened; a certificate that expired yesterday
        // fails on entry even with the right PIN.
        await p.Falla($$"""RegistrarLlaveCriptografica {"Ambiente":"Pruebas","RutaP12":"{{llave}}","Pin":"0000"}""", "FACTURACION.CONTENEDOR_P12_INVALIDO");
        await p.Falla($$"""RegistrarLlaveCriptografica {"Ambiente":"Pruebas","RutaP12":"{{Llave(p.Carpeta, DateTimeOffset.UtcNow.AddDays(-1))}}","Pin":"4321"}""",
            "FACTURACION.LLAVE_CRIPTOGRAFICA_VENCIDA_AL_INGRESAR");
        var registrada = await p.Exito($$"""RegistrarLlaveCriptografica {"Ambiente":"Pruebas","RutaP12":"{{llave}}","Pin":"4321"}""");
        // The fingerprint has 64 characters, the length of a hex-encoded SHA-256 digest.
        Assert.Equal(64, registrada.GetProperty("HuellaSha256").GetString()!.Length);
        // A second key with a later expiry also registers and reports a different fingerprint.
        var nueva = await p.Exito($$"""RegistrarLlaveCriptografica {"Ambiente":"Pruebas","RutaP12":"{{Llave(p.Carpeta, DateTimeOffset.UtcNow.AddYears(2))}}","Pin":"4321"}""");
        Assert.NotEqual(registrada.GetProperty("HuellaSha256").GetString(), nueva.GetProperty("HuellaSha256").GetString());
    }

    [Fact]
    public async Task Cobrar_una_cuenta_emite_un_tiquete_firmado_una_sola_vez_y_con_cliente_una_factura()
    {
        await using var p = await IniciarListoParaEmitirAsync(conLlave: false);
        // Without a key the ticket can't be issued; once one is registered, the same command
        // passes.
        await p.Falla(Cuenta, "FACTURACION.SIN_LLAVE_CRIPTOGRAFICA");
        await p.Exito($$"""RegistrarLlaveCriptografica {"Ambiente":"Pruebas","RutaP12":"{{Llave(p.Carpeta, DateTimeOffset.UtcNow.AddYears(1))}}","Pin":"4321"}""");

        var tiquete = await p.Exito(Cuenta);
        Assert.Equal("Tiquete", tiquete.GetProperty("TipoComprobante").GetString());
        Assert.Equal("Firmado", tiquete.GetProperty("Estado").GetString());
        Assert.Equal("00100001040000000001", tiquete.GetProperty("NumeroConsecutivo").GetString());
        Assert.Equal(50, tiquete.GetProperty("ClaveNumerica").GetString()!.Length);
        // 8000 + 1350 de venta neta, 13 % de IVA (1215.50) y 950 de servicio.
        Assert.Equal(11515.5m, tiquete.GetProperty("TotalComprobante").GetDecimal());
        // Issuing the same CuentaId again returns the first document's Id rather than a new
        // document.
        Assert.Equal(tiquete.GetProperty("Id").GetString(), (await p.Exito(Cuenta)).GetProperty("Id").GetString());

        // DescargarXmlFirmado returns a file path, and the checks below load the XML from disk.
        var xml = (await p.Exito($$"""DescargarXmlFirmado {"ComprobanteId":"{{tiquete.GetProperty("Id").GetString()}}"}""")).GetString()!;
        Assert.True(FirmaVerifica(xml));
        // The signed XML must carry no nil= attribute at all.
        Assert.DoesNotContain("nil=", File.ReadAllText(xml));
        Assert.Equal("TiqueteElectronico", Cargar(xml).DocumentElement!.LocalName);
        // Amounts in the XML use a dot as the decimal separator, hence InvariantCulture when
        // parsing.
        Assert.Equal(9350m, decimal.Parse(Texto(xml, "TotalVentaNeta"), System.Globalization.CultureInfo.InvariantCulture));
        Assert.Equal(11515.5m, decimal.Parse(Texto(xml, "TotalComprobante"), System.Globalization.CultureInfo.InvariantCulture));

        var factura = await p.Exito(CuentaConCliente);
        Assert.Equal("Factura", factura.GetProperty("TipoComprobante").GetString());
        // Ticket and invoice numbers share the 001 branch and 00001 terminal prefix, differ in the
        // two digits after it, and each ends in 1, so each document type counts on its own.
        Assert.Equal("00100001010000000001", factura.GetProperty("NumeroConsecutivo").GetString());
        var xmlFactura = (await p.Exito($$"""DescargarXmlFirmado {"ComprobanteId":"{{factura.GetProperty("Id").GetString()}}"}""")).GetString()!;
        Assert.True(FirmaVerifica(xmlFactura));
        Assert.DoesNotContain("nil=", File.ReadAllText(xmlFactura));
        // The Receptor's Nombre element carries the legal name sent in the command.
        Assert.Equal("Cliente Frecuente S.A.", Cargar(xmlFactura).GetElementsByTagName("Receptor")[0]!["Nombre"]!.InnerText);
    }

    [Fact]
    public async Task Una_nota_de_credito_corrige_la_factura_hasta_su_saldo_y_el_historial_las_lista_con_su_pdf()
    {
        await using var p = await IniciarListoParaEmitirAsync();
        // One invoice with a customer and one ticket, so the history below starts from these two
        // documents.
        var factura = (await p.Exito(CuentaConCliente)).GetProperty("Id").GetString();
        await p.Exito(Cuenta);

        // A note against an unknown document id is refused.
        await p.Falla("""EmitirNota {"ComprobanteId":"01JD0000000000000000000099","TipoNota":"NotaCredito","Codigo":"AnulaDocumento","Razon":"Devolucion"}""",
            "FACTURACION.COMPROBANTE_NO_ENCONTRADO");
        // Credit note of 3000 plus 13 % VAT, 3390, against the 5650 invoice.
        var nota = await p.Exito($$"""EmitirNota {"ComprobanteId":"{{factura}}","TipoNota":"NotaCredito","Codigo":"CorrigeMonto","Razon":"Plato frio","Lineas":[{"CodigoCabys":"6331000000000","Detalle":"Casado","Cantidad":1,"PrecioUnitario":3000}]}""");
        Assert.Equal("NotaCredito", nota.GetProperty("TipoComprobante").GetString());
        Assert.Equal(3390m, nota.GetProperty("TotalComprobante").GetDecimal());
        var xmlNota = (await p.Exito($$"""DescargarXmlFirmado {"ComprobanteId":"{{nota.GetProperty("Id").GetString()}}"}""")).GetString()!;
        Assert.True(FirmaVerifica(xmlNota));
        Assert.DoesNotContain("nil=", File.ReadAllText(xmlNota));
        // The note's XML must contain the invoice's numeric key, which links it to the document it
        // corrects.
        Assert.Contains((await p.Exito($$"""VerComprobante {"ComprobanteId":"{{factura}}"}""")).GetProperty("ClaveNumerica").GetString()!, File.ReadAllText(xmlNota));
        // Quedan 5650 - 3390 = 2260: anular la factura entera ya no cabe.
        await p.Falla($$"""EmitirNota {"ComprobanteId":"{{factura}}","TipoNota":"NotaCredito","Codigo":"AnulaDocumento","Razon":"Devolucion"}""", "FACTURACION.NOTA_EXCEDE_SALDO");
        // A debit note on the same invoice is signed and must also be free of nil= attributes.
        var debito = await p.Exito($$"""EmitirNota {"ComprobanteId":"{{factura}}","TipoNota":"NotaDebito","Codigo":"CorrigeMonto","Razon":"Faltaba un refresco","Lineas":[{"CodigoCabys":"2399000000000","Detalle":"Refresco","Cantidad":1,"PrecioUnitario":1000}]}""");
        Assert.DoesNotContain("nil=", File.ReadAllText((await p.Exito($$"""DescargarXmlFirmado {"ComprobanteId":"{{debito.GetProperty("Id").GetString()}}"}""")).GetString()!));

        var historial = await p.Exito("VerHistorialFacturas {}");
        // Four documents: the invoice, the ticket and both notes. Filtering by the customer-name
        // text finds the invoice and its two notes, and filtering by cash payment finds only the
        // ticket.
        Assert.Equal(4, historial.GetArrayLength());
        Assert.Equal(3, (await p.Exito("""VerHistorialFacturas {"Texto":"Frecuente"}""")).GetArrayLength());
        Assert.Equal(1, (await p.Exito("""VerHistorialFacturas {"MedioPago":"Efectivo"}""")).GetArrayLength());

        var pdf = (await p.Exito($$"""GenerarPdfComprobante {"ComprobanteId":"{{factura}}"}""")).GetString()!;
        // The PDF is written under the program folder's archivos directory.
        Assert.StartsWith(Path.Combine(p.Carpeta, "archivos"), pdf);
        // Opening it with PdfSharp shows that it parses, and it must fit on a single page.
        using var documento = PdfSharp.Pdf.IO.PdfReader.Open(pdf, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import);
        Assert.Equal(1, documento.PageCount);
        Assert.Contains("/Subtype/Image", System.Text.Encoding.Latin1.GetString(File.ReadAllBytes(pdf))); // el logo de la sucursal
    }

    /// <summary>El sustituto de ATV en este proceso, con tokens que vencen al segundo.</summary>
    private static async Task<(WebApplication App, string Url, string Carpeta)> IniciarHaciendaAsync()
    {
        // A unique temp folder holds what the local server stores, such as received XML named by
        // numeric key.
        var carpeta = Path.Combine(Path.GetTempPath(), $"evdero-hacienda-{Guid.NewGuid():N}");
        // Port 0 lets the system pick a free port; a one-second token life lets the token-renewal
        // path be tested.
        var app = Servidores.Crear(["--urls", "http://127.0.0.1:0", "--carpeta", carpeta, "--hacienda:segundosToken", "1"]);
        await app.StartAsync();
        // The bound address is only known after start, so it is read back from the server
        // features.
        return (app, app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>()!.Addresses.First(), carpeta);
    }

    private static async Task ApuntarAHaciendaAsync(ProgramaDePrueba p, string url)
    {
        // Sets the sandbox token and reception URLs, a one-second base retry wait and the sandbox
        // credentials; calling it again with another URL redirects a program that is already
        // running.
        await p.Exito($$"""EstablecerValor {"Clave":"FISCAL.URL_TOKEN_PRUEBAS","ValorSerializado":"{{url}}/hacienda/token"}""");
        await p.Exito($$"""EstablecerValor {"Clave":"FISCAL.URL_API_RECEPCION_PRUEBAS","ValorSerializado":"{{url}}/hacienda/recepcion/v1/"}""");
        await p.Exito("""EstablecerValor {"Clave":"FISCAL.ESPERA_BASE_REINTENTO_SEGUNDOS","ValorSerializado":"1"}""");
        await p.Exito("""EstablecerCredencial {"Clave":"FISCAL.USUARIO_ATV_PRUEBAS","ValorEnClaro":"usuario-atv"}""");
        await p.Exito("""EstablecerCredencial {"Clave":"FISCAL.CONTRASENA_ATV_PRUEBAS","ValorEnClaro":"clave-atv"}""");
    }

    private static async Task<string> EstadoAsync(ProgramaDePrueba p, string id) =>
        (await p.Exito($$"""VerComprobante {"ComprobanteId":"{{id}}"}""")).GetProperty("Estado").GetString()!;

    [Fact]
    public async Task Un_tiquete_se_envia_a_Hacienda_y_su_aceptacion_queda_guardada_y_uno_alterado_se_rechaza_con_su_detalle()
    {
        var (hacienda, url, carpeta) = await IniciarHaciendaAsync();
        await using var _ = hacienda;
        await using var p = await IniciarListoParaEmitirAsync();
        await ApuntarAHaciendaAsync(p, url);
        var tiquete = (await p.Exito(Cuenta)).GetProperty("Id").GetString()!;
        var factura = (await p.Exito(CuentaConCliente)).GetProperty("Id").GetString()!;
        // Alguien cambia el total del XML firmado de la factura: la firma ya no verifica.
        using (var db = new Microsoft.Data.Sqlite.SqliteConnection($"Data Source={Path.Combine(p.Carpeta, "evdero.db")}"))
        {
            db.Open();
            using var orden = db.CreateCommand();
            // Cuts the invoice total from 5650 to 565 inside the stored signed XML; only the
            // invoice matches, since the ticket total is 11515.5, and exactly one changed row is
            // asserted.
            orden.CommandText = "UPDATE XmlsComprobantesFirmados SET XmlFirmado = CAST(replace(CAST(XmlFirmado AS TEXT), '<TotalComprobante>5650', '<TotalComprobante>565') AS BLOB) WHERE CAST(XmlFirmado AS TEXT) LIKE '%<TotalComprobante>5650%'";
            Assert.Equal(1, orden.ExecuteNonQuery());
        }

        // Both documents are sent and move to Transmitiendo, and the server keeps the ticket's XML
        // under its numeric key; no response exists yet to download.
        Assert.Equal(2, (await p.Exito("EnviarComprobantesPendientes")).GetProperty("Procesados").GetInt32());
        Assert.Equal("Transmitiendo", await EstadoAsync(p, tiquete));
        Assert.True(File.Exists(Path.Combine(carpeta, "hacienda", (await p.Exito($$"""VerComprobante {"ComprobanteId":"{{tiquete}}"}""")).GetProperty("ClaveNumerica").GetString() + ".xml")));
        await p.Falla($$"""DescargarRespuestaHacienda {"ComprobanteId":"{{tiquete}}"}""", "FACTURACION.SIN_RESPUESTA_HACIENDA");

        Assert.Equal(0, (await p.Exito("ConsultarComprobantesPendientes")).GetProperty("Procesados").GetInt32()); // procesando
        await Task.Delay(1500); // el token de un segundo vencio: el proveedor lo renueva una vez y repite
        // After the wait both answers arrive: the ticket accepted, with Mensaje 1, and the altered
        // invoice rejected, with a reason that mentions the signature and Mensaje 3.
        Assert.Equal(2, (await p.Exito("ConsultarComprobantesPendientes")).GetProperty("Procesados").GetInt32());

        Assert.Equal("Aceptado", await EstadoAsync(p, tiquete));
        var respuesta = (await p.Exito($$"""DescargarRespuestaHacienda {"ComprobanteId":"{{tiquete}}"}""")).GetString()!;
        Assert.Equal("1", Texto(respuesta, "Mensaje"));
        var rechazada = await p.Exito($$"""VerComprobante {"ComprobanteId":"{{factura}}"}""");
        Assert.Equal("RechazadoPorHacienda", rechazada.GetProperty("Estado").GetString());
        Assert.Contains("firma", rechazada.GetProperty("MotivoRechazo").GetString());
        Assert.Equal("3", Texto((await p.Exito($$"""DescargarRespuestaHacienda {"ComprobanteId":"{{factura}}"}""")).GetString()!, "Mensaje"));
    }

    [Fact]
    public async Task Una_nota_que_quedo_sin_firmar_por_falta_de_llave_se_firma_con_su_numero_y_se_envia_cuando_la_llave_esta()
    {
        var (hacienda, url, carpeta) = await IniciarHaciendaAsync();
        await using var _ = hacienda;
        await using var p = await IniciarListoParaEmitirAsync();
        await ApuntarAHaciendaAsync(p, url);
        var factura = (await p.Exito(CuentaConCliente)).GetProperty("Id").GetString()!;
        // Switching to production, where no key is registered, makes the note fail for lack of a
        // key, yet it is still stored as Generado with a numeric key.
        await p.Exito("""EstablecerValor {"Clave":"FISCAL.AMBIENTE_HACIENDA","ValorSerializado":"Produccion"}""");
        await p.Falla($$"""EmitirNota {"ComprobanteId":"{{factura}}","TipoNota":"NotaCredito","Codigo":"AnulaDocumento","Razon":"Devolucion"}""",
            "FACTURACION.SIN_LLAVE_CRIPTOGRAFICA");
        // The failed command returned no Id, so the note is found in the history as the only
        // credit note.
        var nota = (await p.Exito("VerHistorialFacturas {}")).EnumerateArray().Single(c => c.GetProperty("TipoComprobante").GetString() == "NotaCredito");
        Assert.Equal("Generado", nota.GetProperty("Estado").GetString());

        // Back in the sandbox with its key, the pending send signs the stored note, and the server
        // receives it under the numeric key it already had.
        await p.Exito("""EstablecerValor {"Clave":"FISCAL.AMBIENTE_HACIENDA","ValorSerializado":"Pruebas"}""");
        await p.Exito("EnviarComprobantesPendientes");
        Assert.Equal("Transmitiendo", await EstadoAsync(p, nota.GetProperty("Id").GetString()!));
        Assert.True(File.Exists(Path.Combine(carpeta, "hacienda", nota.GetProperty("ClaveNumerica").GetString() + ".xml")));
    }

    [Fact]
    public async Task Sin_Hacienda_el_envio_cuenta_un_intento_y_se_reintenta_cuando_vence_su_espera()
    {
        var (hacienda, url, _) = await IniciarHaciendaAsync();
        await using var _ = hacienda;
        await using var p = await IniciarListoParaEmitirAsync();
        // Port 1 on localhost has no listener, so the send fails.
        await ApuntarAHaciendaAsync(p, "http://127.0.0.1:1"); // nadie escucha ahi
        var tiquete = (await p.Exito(Cuenta)).GetProperty("Id").GetString()!;

        // The failure counts one attempt and sets Error; an immediate second run processes nothing
        // because the one-second base wait hasn't passed.
        Assert.Equal(1, (await p.Exito("EnviarComprobantesPendientes")).GetProperty("Fallidos").GetInt32());
        Assert.Equal("Error", await EstadoAsync(p, tiquete));
        Assert.Equal(0, (await p.Exito("EnviarComprobantesPendientes")).GetProperty("Procesados").GetInt32()); // espera de 1 s

        // After pointing at the live server and waiting past that wait, the retry goes out and
        // reaches Transmitiendo.
        await ApuntarAHaciendaAsync(p, url);
        await Task.Delay(1100);
        Assert.Equal(0, (await p.Exito("EnviarComprobantesPendientes")).GetProperty("Fallidos").GetInt32());
        Assert.Equal("Transmitiendo", await EstadoAsync(p, tiquete));
    }

    [Fact]
    public async Task Cobrar_en_el_POS_emite_el_comprobante_de_la_cuenta_y_la_prefactura_sale_por_la_impresora_de_la_terminal()
    {
        // Setup is built by hand here so that the register starts without a fiscal terminal; the
        // local servers also provide the network printer.
        await using var servidores = await ServidoresDePrueba.IniciarAsync();
        await using var p = await ProgramaDePrueba.IniciarAsync();
        await p.Exito($$"""CrearPrimerPropietario {"TenantId":"{{Tenant}}","Correo":"ana.rojas@example.com","NombreCompleto":"Ana Rojas","Pin":"1234"}""");
        var sucursal = (await p.Exito("""CrearSucursal {"Nombre":"Central"}""")).GetString();
        await p.Exito($$"""ActualizarSucursal {"SucursalId":"{{sucursal}}"}""");
        var caja = (await p.Exito($$"""CrearCaja {"SucursalId":"{{sucursal}}","Nombre":"Caja 1"}""")).GetString();
        await p.Exito($$"""SeleccionarCaja {"CajaId":"{{caja}}"}""");
        await p.Exito($$$"""AbrirTurno {"CajaId":"{{{caja}}}","FondoInicialCrc":{"Monto":0,"Moneda":"CRC"},"FondoInicialUsd":{"Monto":0,"Moneda":"USD"}}""");
        // 5000 base, 13 % VAT and 10 % service: 5000 + 650 + 500 = 6150 per unit, the cash amount
        // charged below.
        var producto = (await p.Exito("""CrearProducto {"Codigo":"C1","Nombre":"Casado","CodigoCabys":"2391100000100","CodigoTarifaIva":"TarifaGeneral","TasaIva":13,"UnidadMedidaFiscal":"Unid","PrecioBase":{"Monto":5000,"Moneda":"CRC"},"AplicaServicio10":true,"UnidadVenta":"Unidad"}""")).GetString();
        var cliente = (await p.Exito("""CrearCliente {"Identificacion":{"Tipo":"Juridica","Numero":"3101999999"},"NombreLegal":"Cliente Frecuente S.A.","CorreoElectronico":"cliente@example.com"}""")).GetString();

        // Una caja que no es terminal fiscal cobra sin comprobante.
        var sinTerminal = (await p.Exito("""AbrirCuenta {"Nombre":"Barra"}""")).GetString();
        await p.Exito($$"""AgregarLinea {"CuentaId":"{{sinTerminal}}","ProductoVentaId":"{{producto}}","Cantidad":1,"PermitirApilar":true}""");
        // Without a terminal the pre-bill can't print, and the sale is charged with no document,
        // which leaves the history empty.
        await p.Falla($$"""ImprimirPrefactura {"CuentaId":"{{sinTerminal}}","TerminalId":"{{caja}}"}""", "FACTURACION.TERMINAL_NO_REGISTRADA");
        await p.Exito($$$"""CobrarCuenta {"CuentaId":"{{{sinTerminal}}}","Pagos":[{"MedioPago":"Efectivo","Monto":{"Monto":6150,"Moneda":"CRC"}}]}""");
        Assert.Equal(0, (await p.Exito("VerHistorialFacturas {}")).GetArrayLength());

        // Only the issuer id is set here, out of the four issuer values
        // IniciarListoParaEmitirAsync sets, and it is enough to issue.
        await p.Exito("""ConfigurarPuntoEmision {"CodigoSucursal":"001","NombreTerminal":"Caja 1"}""");
        await p.Exito("""EstablecerValor {"Clave":"FISCAL.NUMERO_IDENTIFICACION_EMISOR","ValorSerializado":"3101123456"}""");
        await p.Exito($$"""RegistrarLlaveCriptografica {"Ambiente":"Pruebas","RutaP12":"{{Llave(p.Carpeta, DateTimeOffset.UtcNow.AddYears(1))}}","Pin":"4321"}""");
        // The printer port is read from the local server's /impresora endpoint.
        var puerto = JsonDocument.Parse(await new HttpClient().GetStringAsync(servidores.Url + "/impresora")).RootElement.GetProperty("puerto").GetInt32();
        await p.Exito($$"""ConfigurarImpresora {"TipoConexion":"Red","DireccionIp":"127.0.0.1","PuertoRed":{{puerto}}}""");

        var cuenta = (await p.Exito("""AbrirCuenta {"Nombre":"Mesa 4"}""")).GetString();
        await p.Exito($$"""AgregarLinea {"CuentaId":"{{cuenta}}","ProductoVentaId":"{{producto}}","Cantidad":2,"PermitirApilar":true}""");
        await p.Exito($$"""AsignarCliente {"CuentaId":"{{cuenta}}","ClienteId":"{{cliente}}"}""");
        await p.Exito($$"""ImprimirPrefactura {"CuentaId":"{{cuenta}}","TerminalId":"{{caja}}"}""");
        // Polls up to 40 × 50 ms, two seconds, for the print-job file before asserting exactly
        // one.
        for (var i = 0; i < 40 && Directory.GetFiles(Path.Combine(servidores.Carpeta, "impresora")).Length == 0; i++)
            await Task.Delay(50); // el sustituto guarda el trabajo cuando se cierra la conexion
        Assert.Single(Directory.GetFiles(Path.Combine(servidores.Carpeta, "impresora")));

        // Charging now issues the document itself; FacturarCuenta afterwards returns that same Id
        // rather than a second document.
        await p.Exito($$$"""CobrarCuenta {"CuentaId":"{{{cuenta}}}","Pagos":[{"MedioPago":"Tarjeta","Monto":{"Monto":12300,"Moneda":"CRC"}}]}""");
        var emitido = (await p.Exito("VerHistorialFacturas {}")).EnumerateArray().Single();
        Assert.Equal("Factura", emitido.GetProperty("TipoComprobante").GetString());
        Assert.Equal("Cliente Frecuente S.A.", emitido.GetProperty("ReceptorNombre").GetString());
        Assert.Equal(12300m, emitido.GetProperty("TotalComprobante").GetDecimal()); // 10000 + 13 % + 10 % de servicio
        Assert.Equal("Firmado", emitido.GetProperty("Estado").GetString());
        Assert.Equal(emitido.GetProperty("Id").GetString(), (await p.Exito($$"""FacturarCuenta {"CuentaId":"{{cuenta}}"}""")).GetProperty("Id").GetString());
    }

    [Fact]
    public async Task El_correo_de_un_comprobante_aceptado_se_encola_una_vez_y_sin_respuesta_a_tiempo_se_avisa_una_vez()
    {
        var (hacienda, url, _) = await IniciarHaciendaAsync();
        await using var _ = hacienda;
        await using var p = await IniciarListoParaEmitirAsync();
        await ApuntarAHaciendaAsync(p, url);
        var factura = (await p.Exito(CuentaConCliente)).GetProperty("Id").GetString()!;
        var tiquete = (await p.Exito(Cuenta)).GetProperty("Id").GetString()!;
        await p.Exito("EnviarComprobantesPendientes");

        // With the default deadline nothing is overdue; a deadline of 0 hours makes the sent
        // invoice overdue, and it is warned once and queued as a pending email.
        Assert.Equal(0, (await p.Exito("AvisarPlazoVencido")).GetProperty("Procesados").GetInt32());
        await p.Exito("""EstablecerValor {"Clave":"FISCAL.HORAS_PLAZO_VALIDACION","ValorSerializado":"0"}""");
        Assert.Equal(1, (await p.Exito("AvisarPlazoVencido")).GetProperty("Procesados").GetInt32()); // el tiquete no tiene receptor
        Assert.Equal(0, (await p.Exito("AvisarPlazoVencido")).GetProperty("Procesados").GetInt32());
        Assert.Equal("Pendiente", (await p.Exito($$"""ObtenerEstadoNotificacionCorreo {"TenantId":"{{Tenant}}","ComprobanteId":"{{factura}}"}""")).GetProperty("Estado").GetString());

        // Two queries, since the first one can still come back as processing, leave both documents
        // accepted.
        await p.Exito("ConsultarComprobantesPendientes");
        await p.Exito("ConsultarComprobantesPendientes");
        Assert.Equal("Aceptado", await EstadoAsync(p, factura));
        Assert.Equal("Aceptado", await EstadoAsync(p, tiquete));
        // Ya se le aviso por el plazo: aceptada, no se le manda otro correo.
        Assert.Equal(0, (await p.Exito("NotificarComprobantesAceptados")).GetProperty("Procesados").GetInt32());
    }

    [Fact]
    public async Task El_correo_de_una_factura_aceptada_lleva_su_pdf_y_sus_xml_y_se_encola_una_sola_vez()
    {
        var (hacienda, url, _) = await IniciarHaciendaAsync();
        await using var _ = hacienda;
        await using var p = await IniciarListoParaEmitirAsync();
        await ApuntarAHaciendaAsync(p, url);
        var factura = (await p.Exito(CuentaConCliente)).GetProperty("Id").GetString()!;
        await p.Exito("EnviarComprobantesPendientes");
        await p.Exito("ConsultarComprobantesPendientes");
        await p.Exito("ConsultarComprobantesPendientes");

        // The acceptance email is queued on the first run only; the second run finds nothing left
        // to queue.
        Assert.Equal(1, (await p.Exito("NotificarComprobantesAceptados")).GetProperty("Procesados").GetInt32());
        Assert.Equal(0, (await p.Exito("NotificarComprobantesAceptados")).GetProperty("Procesados").GetInt32());
        Assert.Equal("Pendiente", (await p.Exito($$"""ObtenerEstadoNotificacionCorreo {"TenantId":"{{Tenant}}","ComprobanteId":"{{factura}}"}""")).GetProperty("Estado").GetString());

        // The document provider behind the email, taken from a new DI scope, returns the PDF bytes
        // and the Hacienda response XML for the invoice.
        var documentos = await p.Servicios.CreateScope().ServiceProvider.GetRequiredService<Evdero.Notificaciones.Application.Puertos.IProveedorDocumentosComprobante>()
            .ObtenerAsync(Ulid.Parse(Tenant), Ulid.Parse(factura), CancellationToken.None);
        Assert.StartsWith("%PDF", System.Text.Encoding.ASCII.GetString(documentos.Valor!.Pdf, 0, 4));
        Assert.Contains("<MensajeHacienda", System.Text.Encoding.UTF8.GetString(documentos.Valor.XmlRespuestaHacienda!));
    }
}
