/*
 * Reads and stores cash registers (Caja) through the shared EF Core context, with every query
 * filtered by tenant. AgregarAsync only stages the entity, and nothing is written until
 * GuardarCambiosAsync calls SaveChangesAsync.
 */
using Evdero.MultiSucursal.Domain;
using Evdero.MultiSucursal.Domain.Repositorios;
using Microsoft.EntityFrameworkCore;
using ByteAether.Ulid;

namespace Evdero.MultiSucursal.Infrastructure.Persistencia.Repositorios;

public sealed class CajaRepository : ICajaRepository
{
    private readonly MultiSucursalDbContext _db;

    public CajaRepository(MultiSucursalDbContext db) => _db = db;

    public async Task<IReadOnlyList<Caja>> ListarPorSucursalAsync(Ulid tenantId, Ulid sucursalId, CancellationToken ct)
        => await _db.Cajas.Where(c => c.TenantId == tenantId && c.SucursalId == sucursalId)
            .ToListAsync(ct);

    public async Task<IReadOnlyList<Caja>> ListarPorTenantAsync(Ulid tenantId, CancellationToken ct)
        => await _db.Cajas.Where(c => c.TenantId == tenantId)
            .ToListAsync(ct);

    /// <summary>
    /// Returns null when no caja matches both ids, so an id belonging to another tenant reads as
    /// not found.
    /// </summary>
    public Task<Caja?> ObtenerPorIdAsync(Ulid tenantId, Ulid cajaId, CancellationToken ct)
        => _db.Cajas.FirstOrDefaultAsync(c => c.TenantId == tenantId && c.Id == cajaId, ct);

    /// <summary>
    /// The entity is only tracked here and the token goes unused.
    /// </summary>
    public Task AgregarAsync(Caja caja, CancellationToken ct)
    {
        _db.Cajas.Add(caja);
        return Task.CompletedTask;
    }

    public Task GuardarCambiosAsync(CancellationToken ct) => _db.SaveChangesAsync(ct);
}
