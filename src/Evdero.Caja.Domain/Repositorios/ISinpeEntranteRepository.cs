/*
 * Declares storage for SinpeEntrante records within a tenant: single lookups by provider reference
 * or by id, and a listing of recent entries for one branch bounded by limite.
 */
namespace Evdero.Caja.Domain.Repositorios;

using System.Threading;
using System.Threading.Tasks;
using ByteAether.Ulid;

public interface ISinpeEntranteRepository
{
    Task<SinpeEntrante> ObtenerPorReferenciaProveedorAsync(Ulid tenantId, string referenciaProveedor, CancellationToken ct);
    Task<SinpeEntrante> ObtenerPorIdAsync(Ulid tenantId, Ulid id, CancellationToken ct);
    Task<IReadOnlyList<SinpeEntrante>> ListarRecientesAsync(Ulid tenantId, Ulid sucursalId, int limite, CancellationToken ct);
    Task AgregarAsync(SinpeEntrante entrante, CancellationToken ct);
    Task GuardarCambiosAsync(CancellationToken ct);
}
