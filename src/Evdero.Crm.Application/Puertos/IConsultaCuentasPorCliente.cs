/*
 * Port returning summary DTOs of a client's closed items within one tenant.
 */
using Ulid = ByteAether.Ulid.Ulid;

namespace Evdero.Crm.Application.Puertos;

public interface IConsultaCuentasPorCliente
{
    Task<IReadOnlyList<PedidoResumenDto>> ObtenerCerradosAsync(Ulid tenantId, Ulid clienteId, CancellationToken ct);
}
