/*
 * Storage contract for cash points: every lookup takes the tenant, listings narrow to one branch
 * or the whole tenant, and adding and saving are separate calls.
 */
namespace Evdero.MultiSucursal.Domain.Repositorios;

public interface ICajaRepository
{
    Task<IReadOnlyList<Caja>> ListarPorSucursalAsync(Ulid tenantId, Ulid sucursalId, CancellationToken ct);

    Task<IReadOnlyList<Caja>> ListarPorTenantAsync(Ulid tenantId, CancellationToken ct);

    Task<Caja?> ObtenerPorIdAsync(Ulid tenantId, Ulid cajaId, CancellationToken ct);

    Task AgregarAsync(Caja caja, CancellationToken ct);

    Task GuardarCambiosAsync(CancellationToken ct);
}
