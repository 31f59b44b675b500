/*
 * Signs a receipt in several steps. It reads the tenant and branch configuration, requires an
 * active key for the environment that is valid today, and fetches the stored .p12 and PIN. It then
 * generates the XML, signs it, and stores the signed XML together with the key's SHA-256
 * fingerprint. Finally it marks the receipt as signed. Each step returns its failure straight
 * away. The signed XML is saved before the receipt's state changes, in separate saves.
 */
using Evdero.Facturacion.Application.Configuracion;
using Evdero.Facturacion.Application.Puertos;
using Evdero.Facturacion.Domain;
using Evdero.Facturacion.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Configuracion;

namespace Evdero.Facturacion.Application.Features.EmitirComprobante;

/// <summary>
/// Genera el XML de un comprobante en estado Generado, lo firma con la llave activa del ambiente, guarda el XML
/// firmado y marca el comprobante como firmado.
/// </summary>
public sealed class FirmaComprobante(
    IGeneradorXmlFiscal generador,
    IFirmadorXml firmador,
    ILlaveCriptograficaRepository llaves,
    IXmlComprobanteFirmadoRepository xmls,
    IComprobanteElectronicoRepository comprobantes,
    IProveedorConfiguracion configuracion,
    IProveedorCredenciales credenciales,
    TimeProvider reloj)
{
    public async Task<Result> FirmarAsync(ComprobanteElectronico comprobante, CancellationToken ct)
    {
        var contexto = new ContextoConfiguracion(comprobante.TenantId, comprobante.SucursalId);
        var cfg = configuracion.Obtener<ConfiguracionFiscal>(contexto);
        // One timestamp serves as the validity date, the signing time and the record's time, so
        // all three agree.
        var ahora = reloj.GetUtcNow();

        var llave = await llaves.ObtenerActivaAsync(comprobante.TenantId, cfg.AmbienteHacienda, ct);
        if (llave is null)
            return Result.Fallido("FACTURACION.SIN_LLAVE_CRIPTOGRAFICA", "No hay una llave criptográfica activa para este ambiente.");
        // Validity is compared against the UTC date, not the local date.
        var vigente = llave.ValidarVigente(DateOnly.FromDateTime(ahora.UtcDateTime));
        if (vigente.EsFallido)
            return vigente;

        var p12 = await credenciales.ObtenerAsync(contexto, ClavesCredencialesFiscales.LlaveP12(cfg.AmbienteHacienda), ct);
        var pin = await credenciales.ObtenerAsync(contexto, ClavesCredencialesFiscales.PinLlaveP12(cfg.AmbienteHacienda), ct);
        // An empty or missing .p12 fails. An empty PIN string is accepted and only a null PIN
        // fails.
        if (string.IsNullOrEmpty(p12) || pin is null)
            return Result.Fallido("FACTURACION.SIN_LLAVE_CRIPTOGRAFICA", "La llave criptográfica o su PIN no están guardados.");

        // Blank optional texts become null before reaching the generator.
        var xml = generador.Generar(comprobante, ProveedorSistemas.Cedula,
            NuloSiVacio(cfg.NumeroRegistroLey8707), NuloSiVacio(cfg.DescripcionMedioPagoOtros));
        if (xml.EsFallido)
            return xml;

        var firmado = firmador.Firmar(xml.Valor, Convert.FromBase64String(p12), pin, cfg.AlgoritmoFirma,
            cfg.UrlPoliticaFirma, cfg.HashPoliticaFirma, ahora);
        if (firmado.EsFallido)
            return firmado;

        var registro = XmlComprobanteFirmado.Crear(comprobante.Id, comprobante.TenantId, firmado.Valor, llave.HuellaSha256, cfg.AlgoritmoFirma, ahora);
        if (registro.EsFallido)
            return registro;
        // The signed XML is committed in its own save, before MarcarFirmado runs.
        await xmls.AgregarAsync(registro.Valor, ct);
        await xmls.GuardarCambiosAsync(ct);

        var marcado = comprobante.MarcarFirmado();
        if (marcado.EsFallido)
            return marcado;
        // This save persists the state change made on the receipt that the caller passed in.
        await comprobantes.GuardarCambiosAsync(ct);
        return Result.Exitoso();
    }

    private static string? NuloSiVacio(string texto) => string.IsNullOrWhiteSpace(texto) ? null : texto;
}
