using ByteAether.Ulid;
using Evdero.SharedKernel;

namespace Evdero.Notificaciones.Application.Puertos;

/// <summary>
/// Puerto de lectura de los documentos de un comprobante emitido.
/// </summary>
public interface IProveedorDocumentosComprobante
{
    /// <summary>
    /// A failed Result and a successful null value are separate outcomes that callers must both
    /// handle.
    /// </summary>
    Task<Result<DocumentosComprobante?>> ObtenerAsync(
        Ulid tenantId,
        Ulid comprobanteId,
        CancellationToken ct);
}
