using ByteAether.Ulid;

namespace Evdero.Facturacion.Domain.Repositorios;

/// <summary>
/// Puerto de persistencia de los XML firmados. Evdero aporta el adaptador.
/// </summary>
public interface IXmlComprobanteFirmadoRepository
{
    Task AgregarAsync(XmlComprobanteFirmado xml, CancellationToken ct);
    /// <summary>
    /// Persists the added signed XML; unlike the Hacienda response port, this save returns a bool.
    /// </summary>
    Task<bool> GuardarCambiosAsync(CancellationToken ct);

    /// <summary>Obtiene el XML firmado del comprobante indicado.</summary>
    Task<byte[]> ObtenerXmlPorComprobanteAsync(Ulid tenantId, Ulid comprobanteElectronicoId, CancellationToken ct);
}
