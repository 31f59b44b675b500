/*
 * Stores the raw XML bytes of a response received for an electronic invoice, along with its
 * optional message code, state and detail and the reception time. Crear is the only validating
 * path, and it checks only that the XML is non-empty.
 */
using Evdero.SharedKernel;

namespace Evdero.Facturacion.Domain;

public sealed class RespuestaHacienda : EntidadBase
{
    private RespuestaHacienda(
        ByteAether.Ulid.Ulid comprobanteElectronicoId,
        ByteAether.Ulid.Ulid tenantId,
        byte[] xmlRespuesta,
        int? codigoMensaje,
        string? estadoMensaje,
        string? detalleMensaje,
        DateTimeOffset recibidoEn)
    {
        ComprobanteElectronicoId = comprobanteElectronicoId;
        TenantId = tenantId;
        XmlRespuesta = xmlRespuesta;
        CodigoMensaje = codigoMensaje;
        EstadoMensaje = estadoMensaje;
        DetalleMensaje = detalleMensaje;
        RecibidoEn = recibidoEn;
    }
    /// <summary>
    /// This constructor leaves every property at its default, and null! only silences the warning
    /// on XmlRespuesta.
    /// </summary>
    private RespuestaHacienda()
    {
        XmlRespuesta = null!;
    }

    public static Result<RespuestaHacienda> Crear(
        ByteAether.Ulid.Ulid comprobanteElectronicoId,
        ByteAether.Ulid.Ulid tenantId,
        byte[] xmlRespuesta,
        int? codigoMensaje,
        string? estadoMensaje,
        string? detalleMensaje,
        DateTimeOffset recibidoEn)
    {
        // Only the length is checked: a null array throws here, and the three message fields may
        // all be null.
        if (xmlRespuesta.Length == 0)
        {
            return Result.Fallido<RespuestaHacienda>("FACTURACION.RESPUESTA_HACIENDA_XML_VACIO",
                "El XML de respuesta no puede estar vacío.");
        }

        return Result.Exitoso(new RespuestaHacienda(
            comprobanteElectronicoId,
            tenantId,
            xmlRespuesta,
            codigoMensaje,
            estadoMensaje,
            detalleMensaje,
            recibidoEn));
    }

    public ByteAether.Ulid.Ulid ComprobanteElectronicoId { get; private set; }

    public ByteAether.Ulid.Ulid TenantId { get; private set; }

    /// <summary>
    /// The caller's array reference is kept as given, not a copy.
    /// </summary>
    public byte[] XmlRespuesta { get; private set; }

    public int? CodigoMensaje { get; private set; }

    public string? EstadoMensaje { get; private set; }
    
    public string? DetalleMensaje { get; private set; }

    public DateTimeOffset RecibidoEn { get; private set; }
}
