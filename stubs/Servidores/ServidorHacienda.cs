// Sustituto de ATV de Hacienda (token OpenID y API de recepcion de comprobantes). El token se da al usuario y la
// contrasena configurados (hacienda:usuario, hacienda:contrasena; vence a los hacienda:segundosToken). La recepcion
// guarda el XML recibido en la carpeta; la consulta responde "procesando" la primera vez y luego "aceptado" o
// "rechazado" con un MensajeHacienda, rechazando el comprobante cuya firma no verifica o cuyos totales no cuadran.
using System.Collections.Concurrent;
using System.Globalization;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Text.Json.Nodes;
using System.Xml;
using System.Xml.Linq;

namespace Evdero.Stubs.Servidores;

/// <summary>
/// Registers three endpoints under /hacienda that share two in-memory dictionaries: the tokens with
/// their expiry, which Autorizado checks on both reception routes, and the received vouchers keyed
/// by their clave. A voucher must be posted before it can be queried. Its first query only raises
/// the Consultas counter. Every later query re-reads the stored bytes, runs FirmaInvalida and then
/// TotalesQueNoCuadran, builds the reply with Mensaje and overwrites the reply file, so the verdict
/// is recomputed each time.
/// </summary>
public static class ServidorHacienda
{
    private const string Base = "/hacienda";
    private static readonly XNamespace MensajeHacienda = "https://cdn.comprobanteselectronicos.go.cr/xml-schemas/v4.4/mensajeHacienda";

    private sealed record Recibido(string Clave, byte[] Xml)
    {
        public int Consultas { get; set; }
    }

    public static void Mapear(WebApplication app, string carpeta)
    {
        var usuario = app.Configuration["hacienda:usuario"] ?? "usuario-atv";
        var contrasena = app.Configuration["hacienda:contrasena"] ?? "clave-atv";
        var segundosToken = int.Parse(app.Configuration["hacienda:segundosToken"] ?? "300", CultureInfo.InvariantCulture);
        var tokens = new ConcurrentDictionary<string, DateTimeOffset>();
        var recibidos = new ConcurrentDictionary<string, Recibido>();
        var salida = Directory.CreateDirectory(Path.Combine(carpeta, "hacienda")).FullName;

        app.MapPost(Base + "/token", async (HttpRequest request) =>
        {
            var form = await request.ReadFormAsync();
            // Only the password grant is accepted here, and client_id is never read, whereas the
            // real Hacienda identity provider requires a client_id. A refresh_token grant, which
            // the real provider accepts, gets a 401 in this stub.
            if (form["grant_type"] != "password" || form["username"] != usuario || form["password"] != contrasena)
                return Results.Json(new { error = "invalid_grant" }, statusCode: 401);
            var token = Convert.ToHexString(RandomNumberGenerator.GetBytes(24));
            tokens[token] = DateTimeOffset.UtcNow.AddSeconds(segundosToken);
            return Results.Json(new { access_token = token, expires_in = segundosToken, token_type = "bearer" });
        });

        bool Autorizado(HttpRequest request)
        {
            var encabezado = request.Headers.Authorization.ToString();
            return encabezado.StartsWith("Bearer ", StringComparison.Ordinal)
                && tokens.TryGetValue(encabezado["Bearer ".Length..], out var vence) && vence > DateTimeOffset.UtcNow;
        }

        app.MapPost(Base + "/recepcion/v1/recepcion", async (HttpRequest request) =>
        {
            if (!Autorizado(request))
                return Results.StatusCode(401);
            var cuerpo = await JsonNode.ParseAsync(request.Body);
            var clave = (string?)cuerpo?["clave"];
            byte[] xml;
            XDocument documento;
            try
            {
                xml = Convert.FromBase64String((string?)cuerpo?["comprobanteXml"] ?? "");
                documento = XDocument.Load(new MemoryStream(xml));
            }
            catch (Exception ex) when (ex is FormatException or XmlException)
            {
                return Rechazo("El comprobante no es un XML en base64.");
            }

            if (clave is null || documento.Root?.Elements().FirstOrDefault(e => e.Name.LocalName == "Clave")?.Value != clave)
                return Rechazo("La clave del comprobante no coincide con la de la solicitud.");
            if (!recibidos.TryAdd(clave, new Recibido(clave, xml)))
                return Rechazo("El comprobante ya fue recibido anteriormente.");

            await File.WriteAllBytesAsync(Path.Combine(salida, clave + ".xml"), xml);
            return Results.Accepted($"{request.Scheme}://{request.Host}{Base}/recepcion/v1/recepcion/{clave}");
        });

        app.MapGet(Base + "/recepcion/v1/recepcion/{clave}", (string clave, HttpRequest request) =>
        {
            if (!Autorizado(request))
                return Results.StatusCode(401);
            if (!recibidos.TryGetValue(clave, out var recibido))
                return Results.NotFound();
            if (recibido.Consultas++ == 0)
                return Results.Json(new JsonObject { ["clave"] = clave, ["ind-estado"] = "procesando" });

            var documento = XDocument.Load(new MemoryStream(recibido.Xml));
            var problema = FirmaInvalida(recibido.Xml) ?? TotalesQueNoCuadran(documento);
            var respuesta = Mensaje(documento, clave, problema);
            File.WriteAllBytes(Path.Combine(salida, clave + "-respuesta.xml"), respuesta);
            return Results.Json(new JsonObject
            {
                ["clave"] = clave,
                ["fecha"] = DateTimeOffset.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture),
                ["ind-estado"] = problema is null ? "aceptado" : "rechazado",
                ["respuesta-xml"] = Convert.ToBase64String(respuesta),
            });
        });
    }

    private static IResult Rechazo(string causa) =>
        Results.Text(causa, statusCode: 400, contentType: "text/plain; charset=utf-8");

    /// <summary>La firma enveloped del comprobante, verificada con el certificado que trae.</summary>
    private static string? FirmaInvalida(byte[] xml)
    {
        var documento = new XmlDocument { PreserveWhitespace = true };
        documento.Load(new MemoryStream(xml));
        var firma = documento.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl);
        if (firma.Count != 1)
            return "El comprobante no trae una firma digital.";
        try
        {
            var verificador = new SignedXml(documento);
            verificador.LoadXml((XmlElement)firma[0]!);
            return verificador.CheckSignature() ? null : "La firma del comprobante no es válida.";
        }
        catch (CryptographicException ex)
        {
            return "La firma del comprobante no es válida: " + ex.Message;
        }
    }

    /// <summary>TotalComprobante = TotalVentaNeta + TotalImpuesto + TotalOtrosCargos, y la venta neta = la suma de los subtotales.</summary>
    private static string? TotalesQueNoCuadran(XDocument documento)
    {
        decimal Valor(XElement? padre, string nombre) =>
            decimal.TryParse(padre?.Elements().FirstOrDefault(e => e.Name.LocalName == nombre)?.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out var v) ? v : 0m;
        var raiz = documento.Root!;
        var resumen = raiz.Elements().FirstOrDefault(e => e.Name.LocalName == "ResumenFactura");
        var subtotales = raiz.Descendants().Where(e => e.Name.LocalName == "LineaDetalle").Sum(l => Valor(l, "SubTotal"));
        var esperado = Valor(resumen, "TotalVentaNeta") + Valor(resumen, "TotalImpuesto") + Valor(resumen, "TotalOtrosCargos");
        if (Math.Abs(Valor(resumen, "TotalComprobante") - esperado) > 0.01m)
            return $"El TotalComprobante ({Valor(resumen, "TotalComprobante")}) no es la venta neta más impuestos y otros cargos ({esperado}).";
        if (Math.Abs(Valor(resumen, "TotalVentaNeta") - subtotales) > 0.01m)
            return $"El TotalVentaNeta ({Valor(resumen, "TotalVentaNeta")}) no es la suma de los subtotales de las líneas ({subtotales}).";
        return null;
    }

    private static byte[] Mensaje(XDocument comprobante, string clave, string? problema)
    {
        string? Texto(string ruta) => comprobante.Root?.Elements().FirstOrDefault(e => e.Name.LocalName == "Emisor")?
            .Descendants().FirstOrDefault(e => e.Name.LocalName == ruta)?.Value;
        var total = comprobante.Descendants().FirstOrDefault(e => e.Name.LocalName == "TotalComprobante")?.Value ?? "0";
        var mensaje = new XDocument(new XElement(MensajeHacienda + "MensajeHacienda",
            new XElement(MensajeHacienda + "Clave", clave),
            new XElement(MensajeHacienda + "NombreEmisor", Texto("Nombre")),
            new XElement(MensajeHacienda + "TipoIdentificacionEmisor", Texto("Tipo")),
            new XElement(MensajeHacienda + "NumeroCedulaEmisor", Texto("Numero")),
            new XElement(MensajeHacienda + "Mensaje", problema is null ? "1" : "3"),
            new XElement(MensajeHacienda + "EstadoMensaje", problema is null ? "aceptado" : "rechazado"),
            new XElement(MensajeHacienda + "DetalleMensaje", problema ?? "Este comprobante fue aceptado en el ambiente de pruebas."),
            new XElement(MensajeHacienda + "TotalFactura", total)));
        using var flujo = new MemoryStream();
        using (var escritor = XmlWriter.Create(flujo, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            mensaje.Save(escritor);
        return flujo.ToArray();
    }
}
