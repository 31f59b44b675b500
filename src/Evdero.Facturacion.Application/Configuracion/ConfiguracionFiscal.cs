/*
 * Holds the Facturación Electrónica options. Each one is declared through OpcionConfiguracion with
 * its level and description, and the credential options also carry the Secreto type. Every
 * property is init-only, so an instance returned by IProveedorConfiguracion.Obtener does not
 * change once built. Within these files, EmitirComprobanteHandler.EmisorDe reads the issuer
 * fields. FirmaComprobante reads the environment, the digest algorithm, the policy URL and hash,
 * and the Ley 8707 and "Otros" payment texts. Defaults target the test environment and leave the
 * issuer data empty.
 */
using Evdero.Facturacion.Domain;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Configuracion;

namespace Evdero.Facturacion.Application.Configuracion;

/// <summary>
/// Opciones de Facturación → Facturación Electrónica: el emisor, el ambiente y los servicios de Hacienda,
/// la firma y los plazos de los trabajos de envío y consulta. Las credenciales ATV y la llave .p12 son
/// opciones secretas (<see cref="ClavesCredencialesFiscales"/>).
/// </summary>
public sealed class ConfiguracionFiscal
{
    /// <summary>
    /// FirmaComprobante uses this value to choose the active key and the credential keys. Switching
    /// to Produccion therefore needs an active production key and the _PRODUCCION secrets to be
    /// stored.
    /// </summary>
    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Descripcion = "Ambiente de Hacienda contra el que se transmite (Pruebas o Produccion)")]
    public AmbienteFiscal AmbienteHacienda { get; init; } = AmbienteFiscal.Pruebas;

    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Descripcion = "Tipo de identificación del emisor")]
    public TipoIdentificacionFiscal TipoIdentificacionEmisor { get; init; } = TipoIdentificacionFiscal.Juridica;

    /// <summary>
    /// The empty default is not checked here. It reaches IdentificacionEmisor, and
    /// EmitirComprobanteHandler also passes it to the comprobante as the issuer number.
    /// </summary>
    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Descripcion = "Número de identificación (cédula) del emisor")]
    public string NumeroIdentificacionEmisor { get; init; } = "";

    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Descripcion = "Nombre o razón social del emisor")]
    public string NombreLegalEmisor { get; init; } = "";

    /// <summary>
    /// EmisorDe turns a blank commercial name into null. The legal name, e-mail and activity code
    /// are passed on even when empty.
    /// </summary>
    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Descripcion = "Nombre comercial del emisor")]
    public string NombreComercialEmisor { get; init; } = "";

    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Descripcion = "Correo electrónico del emisor")]
    public string CorreoEmisor { get; init; } = "";

    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Descripcion = "Teléfono del emisor")]
    public string TelefonoEmisor { get; init; } = "";

    /// <summary>
    /// Nothing here enforces the six digits. The value reaches Emisor unchanged.
    /// </summary>
    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Descripcion = "Código de actividad económica del emisor (6 dígitos)")]
    public string CodigoActividadEmisor { get; init; } = "";

    /// <summary>
    /// Province, canton and district all default to 1. EmisorDe packs them into UbicacionFiscal
    /// with null as the fourth argument.
    /// </summary>
    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Descripcion = "Provincia del emisor (código de Hacienda)")]
    public int ProvinciaEmisor { get; init; } = 1;

    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Descripcion = "Cantón del emisor (código de Hacienda)")]
    public int CantonEmisor { get; init; } = 1;

    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Descripcion = "Distrito del emisor (código de Hacienda)")]
    public int DistritoEmisor { get; init; } = 1;

    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Descripcion = "Otras señas de la dirección del emisor")]
    public string OtrasSenasEmisor { get; init; } = "";

    /// <summary>
    /// FirmaComprobante sends a blank value to the XML generator as null, and does the same for the
    /// Ley 8707 number.
    /// </summary>
    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Descripcion = "Descripción del medio de pago 99 (Otros)")]
    public string DescripcionMedioPagoOtros { get; init; } = "";

    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Descripcion = "Número de registro de la Ley 8707 (bebidas alcohólicas)")]
    public string NumeroRegistroLey8707 { get; init; } = "";

    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Descripcion = "Texto de autorización legal al pie del comprobante impreso")]
    public string TextoAutorizacionLegal { get; init; } =
        "Autorizada mediante resolución N° MH-DGT-RES-0027-2024 del 13 de noviembre de 2024 de la Dirección General de Tributación.";

    /// <summary>
    /// The same algorithm is passed to the signer and recorded in XmlComprobanteFirmado, so each
    /// stored XML states which digest signed it.
    /// </summary>
    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Descripcion = "Algoritmo de digestión de la firma XAdES")]
    public AlgoritmoDigestFirma AlgoritmoFirma { get; init; } = AlgoritmoDigestFirma.Sha256;

    /// <summary>
    /// The URL and the hash below are passed together to the signer. Change them as a pair, because
    /// the hash is described as the digest of the document at this URL.
    /// </summary>
    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Descripcion = "URL de la política de firma de Hacienda")]
    public string UrlPoliticaFirma { get; init; } =
        "https://www.hacienda.go.cr/ATV/ComprobanteElectronico/docs/esquemas/2016/v4.3/Resolucion_Comprobantes_Electronicos_DGT-R-48-2016_v4.3.pdf";

    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Descripcion = "Hash SHA-256 (base64) de la política de firma")]
    public string HashPoliticaFirma { get; init; } = "DWxin1xWOeI8OuWQXazh4VjLWAaCLAA954em7DMh0h8=";

    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Descripcion = "Segundos de espera de cada llamada a Hacienda")]
    public int TimeoutHaciendaSegundos { get; init; } = 30;

    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Descripcion = "URL del servicio de token de ATV (producción)")]
    public string UrlTokenProduccion { get; init; } = "https://idp.comprobanteselectronicos.go.cr/auth/realms/rut/protocol/openid-connect/token";

    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Descripcion = "URL del servicio de token de ATV (pruebas)")]
    public string UrlTokenPruebas { get; init; } = "https://idp.comprobanteselectronicos.go.cr/auth/realms/rut-stag/protocol/openid-connect/token";

    /// <summary>
    /// If this is used as a System.Uri base, the trailing slash matters. Without it, resolving a
    /// relative path replaces the last segment, so "v1" would be lost.
    /// </summary>
    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Descripcion = "URL base de la API de recepción (producción), terminada en /")]
    public string UrlApiRecepcionProduccion { get; init; } = "https://api.comprobanteselectronicos.go.cr/recepcion/v1/";

    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Descripcion = "URL base de la API de recepción (pruebas), terminada en /")]
    public string UrlApiRecepcionPruebas { get; init; } = "https://api-sandbox.comprobanteselectronicos.go.cr/recepcion/v1/";

    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Descripcion = "Client id de ATV (producción)")]
    public string ClientIdProduccion { get; init; } = "api-prod";

    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Descripcion = "Client id de ATV (pruebas)")]
    public string ClientIdPruebas { get; init; } = "api-stag";

    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Descripcion = "Segundos entre las pasadas de envío y consulta a Hacienda en segundo plano")]
    public int SegundosEntreTrabajos { get; init; } = 60;

    /// <summary>
    /// The description says the wait doubles on each attempt. From 60 that gives 60, 120, 240, 480,
    /// 960, 1920 and then 3840, which exceeds the 3600 maximum below.
    /// </summary>
    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Descripcion = "Segundos de la primera espera tras un envío fallido (se duplica en cada intento)")]
    public int EsperaBaseReintentoSegundos { get; init; } = 60;

    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Descripcion = "Segundos máximos de espera entre reintentos de envío")]
    public int EsperaMaximaReintentoSegundos { get; init; } = 3600;

    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Descripcion = "Horas sin respuesta de Hacienda tras las que se avisa al receptor (Artículo 11)")]
    public int HorasPlazoValidacion { get; init; } = 3;

    /// <summary>
    /// FirmaComprobante gets the .p12 and its PIN through IProveedorCredenciales, using keys from
    /// ClavesCredencialesFiscales such as FISCAL.LLAVE_P12_PRUEBAS, and does not read these
    /// properties.
    /// </summary>
    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Tipo = TipoDatoOpcion.Secreto, Descripcion = "Usuario ATV (pruebas)")]
    public string UsuarioAtvPruebas { get; init; } = "";

    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Tipo = TipoDatoOpcion.Secreto, Descripcion = "Contraseña ATV (pruebas)")]
    public string ContrasenaAtvPruebas { get; init; } = "";

    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Tipo = TipoDatoOpcion.Secreto, Descripcion = "Usuario ATV (producción)")]
    public string UsuarioAtvProduccion { get; init; } = "";

    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Tipo = TipoDatoOpcion.Secreto, Descripcion = "Contraseña ATV (producción)")]
    public string ContrasenaAtvProduccion { get; init; } = "";

    /// <summary>
    /// The text must be valid base64. FirmaComprobante decodes the stored key with
    /// Convert.FromBase64String, which throws FormatException on malformed input.
    /// </summary>
    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Tipo = TipoDatoOpcion.Secreto, Descripcion = "Llave criptográfica .p12 en base64 (pruebas)")]
    public string LlaveP12Pruebas { get; init; } = "";

    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Tipo = TipoDatoOpcion.Secreto, Descripcion = "PIN de la llave criptográfica (pruebas)")]
    public string PinLlaveP12Pruebas { get; init; } = "";

    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Tipo = TipoDatoOpcion.Secreto, Descripcion = "Llave criptográfica .p12 en base64 (producción)")]
    public string LlaveP12Produccion { get; init; } = "";

    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Tipo = TipoDatoOpcion.Secreto, Descripcion = "PIN de la llave criptográfica (producción)")]
    public string PinLlaveP12Produccion { get; init; } = "";

    /// <summary>La identificación del emisor configurado.</summary>
    public IdentificacionTributaria IdentificacionEmisor => new(TipoIdentificacionEmisor, NumeroIdentificacionEmisor);
}
