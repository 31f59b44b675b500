using ByteAether.Ulid;

namespace Evdero.Facturacion.Domain.Repositorios;

/// <summary>
/// Puerto de persistencia de las respuestas de Hacienda (RespuestaHacienda.xml).
/// Evdero aporta el adaptador.
/// </summary>
public interface IRespuestaHaciendaRepository
{
    Task AgregarAsync(RespuestaHacienda respuesta, CancellationToken ct);
    /// <summary>
    /// Persists the responses added through AgregarAsync; unlike the signed XML port, this save
    /// returns no result.
    /// </summary>
    Task GuardarCambiosAsync(CancellationToken ct);

    /// <summary>Obtiene el XML de la respuesta del comprobante indicado.</summary>
    Task<byte[]> ObtenerXmlPorComprobanteAsync(Ulid tenantId, Ulid comprobanteElectronicoId, CancellationToken ct);
}
