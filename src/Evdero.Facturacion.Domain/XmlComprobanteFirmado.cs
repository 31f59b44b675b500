using Evdero.SharedKernel;
using ByteAether.Ulid;

namespace Evdero.Facturacion.Domain;

/// <summary>
/// El XML de un comprobante ya firmado. Es el documento de verdad que se almacena.
/// </summary>
/// <remarks>
/// CRÍTICO: nunca se modifica después de firmado. La firma cubre el contenido: un solo
/// espacio cambiado después la invalida. Si hay que corregir algo, se emite uno nuevo.
/// </remarks>
public sealed class XmlComprobanteFirmado : EntidadBase
{
    public Ulid ComprobanteElectronicoId { get; private set; }
    public Ulid TenantId { get; private set; }

    /// <summary>El documento firmado tal cual.</summary>
    public byte[] XmlFirmado { get; private set; }

    /// <summary>Huella del certificado con el que se firmó.</summary>
    public string HuellaLlaveUtilizada { get; private set; }

    public AlgoritmoDigestFirma AlgoritmoDigest { get; private set; }
    public DateTimeOffset FirmadoEn { get; private set; }

    private XmlComprobanteFirmado(
        Ulid comprobanteElectronicoId, Ulid tenantId, byte[] xmlFirmado,
        string huellaLlaveUtilizada, AlgoritmoDigestFirma algoritmoDigest, DateTimeOffset firmadoEn)
    {
        ComprobanteElectronicoId = comprobanteElectronicoId;
        TenantId = tenantId;
        XmlFirmado = xmlFirmado;
        HuellaLlaveUtilizada = huellaLlaveUtilizada;
        AlgoritmoDigest = algoritmoDigest;
        FirmadoEn = firmadoEn;
    }

    private XmlComprobanteFirmado()
    {
        // These nulls only satisfy nullable analysis, because Crear never builds an instance with
        // null here.
        XmlFirmado = null!;
        HuellaLlaveUtilizada = null!;
    }

    /// <summary>
    /// The checks run in order, so only the first failure is reported; the ids, algorithm and time
    /// are taken as given.
    /// </summary>
    public static Result<XmlComprobanteFirmado> Crear(
        Ulid comprobanteElectronicoId, Ulid tenantId, byte[] xmlFirmado,
        string huellaLlaveUtilizada, AlgoritmoDigestFirma algoritmoDigest, DateTimeOffset firmadoEn)
    {
        // Precondition: xmlFirmado is not null, since Length is read directly; only an empty array
        // yields XML_FIRMADO_VACIO.
        if (xmlFirmado.Length == 0)
            return Result.Fallido<XmlComprobanteFirmado>(
                "FACTURACION.XML_FIRMADO_VACIO", "El XML firmado no puede estar vacío.");
        // A whitespace-only thumbprint is rejected, as well as a null or empty one.
        if (string.IsNullOrWhiteSpace(huellaLlaveUtilizada))
            return Result.Fallido<XmlComprobanteFirmado>(
                "FACTURACION.HUELLA_LLAVE_INVALIDA", "La huella de la llave utilizada no puede estar vacía.");

        // The caller's array is kept as is, so changing it afterwards would alter the stored
        // signed document.
        return Result.Exitoso(new XmlComprobanteFirmado(
            comprobanteElectronicoId, tenantId, xmlFirmado, huellaLlaveUtilizada, algoritmoDigest, firmadoEn));
    }
}
