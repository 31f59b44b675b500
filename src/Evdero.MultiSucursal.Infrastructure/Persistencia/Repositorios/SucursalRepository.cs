/*
 * Reads and writes branch records through an EF Core context, filtering every query by tenant;
 * AgregarAsync only stages the entity, and it is persisted when GuardarCambiosAsync runs
 * SaveChangesAsync.
 */
using Evdero.MultiSucursal.Domain;
using Evdero.MultiSucursal.Domain.Repositorios;
using Microsoft.EntityFrameworkCore;
using ByteAether.Ulid;

namespace Evdero.MultiSucursal.Infrastructure.Persistencia.Repositorios;

public sealed class SucursalRepository(MultiSucursalDbContext db) : ISucursalRepository
{
    public async Task<IReadOnlyList<Domain.Sucursal>> ListarPorTenantAsync(Ulid tenantId, CancellationToken ct)
        => await db.Sucursales.Where(s => s.TenantId == tenantId).ToListAsync(ct);

    /// <summary>
    /// An id that exists under a different tenant yields null, exactly as if it were not found.
    /// </summary>
    public Task<Domain.Sucursal?> ObtenerPorIdAsync(Ulid tenantId, Ulid sucursalId, CancellationToken ct)
        => db.Sucursales.FirstOrDefaultAsync(s => s.TenantId == tenantId && s.Id == sucursalId, ct);

    public Task AgregarAsync(Domain.Sucursal sucursal, CancellationToken ct)
    {
        db.Sucursales.Add(sucursal);
        return Task.CompletedTask;
    }

    public Task GuardarCambiosAsync(CancellationToken ct) => db.SaveChangesAsync(ct);
}
