/*
 * Tenant-scoped persistence for Cliente: lookup by id, a duplicate-identification check, and
 * adding and saving as separate calls.
 */
namespace Evdero.Crm.Domain.Repositorios;

public interface IClienteRepository
{
    Task<Cliente?> ObtenerPorIdAsync(Ulid tenantId, Ulid clienteId, CancellationToken ct);

    Task<bool> ExisteIdentificacionAsync(Ulid tenantId, SharedKernel.IdentificacionTributaria identificacion, CancellationToken ct);

    Task AgregarAsync(Cliente cliente, CancellationToken ct);

    Task GuardarCambiosAsync(CancellationToken ct);
}
