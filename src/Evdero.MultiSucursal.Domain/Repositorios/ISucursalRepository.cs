/*
 * Storage contract for branches: every lookup takes the tenant, and adding and saving are separate
 * calls.
 */
namespace Evdero.MultiSucursal.Domain.Repositorios;

public interface ISucursalRepository
{
    Task<IReadOnlyList<Sucursal>> ListarPorTenantAsync(Ulid tenantId, CancellationToken ct);

    Task<Sucursal?> ObtenerPorIdAsync(Ulid tenantId, Ulid sucursalId, CancellationToken ct);

    Task AgregarAsync(Sucursal sucursal, CancellationToken ct);

    Task GuardarCambiosAsync(CancellationToken ct);
}
