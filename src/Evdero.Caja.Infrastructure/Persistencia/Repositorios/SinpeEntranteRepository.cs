/*
 * Reads and stages SinpeEntrante records through the EF Core context, filtering every query by
 * tenant. AgregarAsync only tracks the entity, and nothing reaches the database until
 * GuardarCambiosAsync runs SaveChangesAsync, so callers call it afterwards.
 */
using ByteAether.Ulid;
using Evdero.Caja.Domain;
using Evdero.Caja.Domain.Repositorios;
using Microsoft.EntityFrameworkCore;

namespace Evdero.Caja.Infrastructure.Persistencia.Repositorios;

public sealed class SinpeEntranteRepository : ISinpeEntranteRepository
{
    private readonly CajaDbContext _db;
    public SinpeEntranteRepository(CajaDbContext db) => _db = db;

    /// <summary>
    /// Returns null when the tenant has no entry with that provider reference.
    /// </summary>
    public Task<SinpeEntrante?> ObtenerPorReferenciaProveedorAsync(
        Ulid tenantId, string referenciaProveedor, CancellationToken ct)
        => _db.SinpesEntrantes
            .FirstOrDefaultAsync(
               s => s.TenantId == tenantId &&
                    s.ReferenciaProveedor == referenciaProveedor, ct);

    public Task<SinpeEntrante?> ObtenerPorIdAsync(
            Ulid tenantId, Ulid id, CancellationToken ct)
            => _db.SinpesEntrantes
                .FirstOrDefaultAsync(s => s.TenantId == tenantId && s.Id == id, ct);

    /// <summary>
    /// Sorts by FechaRecibido, newest first, and returns at most limite rows for one branch of the
    /// tenant.
    /// </summary>
    public async Task<IReadOnlyList<SinpeEntrante>> ListarRecientesAsync(
        Ulid tenantId, Ulid sucursalId, int limite, CancellationToken ct)
        => await _db.SinpesEntrantes
            .Where(s => s.TenantId == tenantId && s.SucursalId == sucursalId)
            .OrderByDescending(s => s.FechaRecibido)
            .Take(limite)
            .ToListAsync(ct);

    /// <summary>
    /// Add only marks the entity as Added in the change tracker. The completed task keeps the
    /// asynchronous signature.
    /// </summary>
    public Task AgregarAsync(SinpeEntrante entrante, CancellationToken ct)
    {
        _db.SinpesEntrantes.Add(entrante);
        return Task.CompletedTask;
    }

    public Task GuardarCambiosAsync(CancellationToken ct)
        => _db.SaveChangesAsync(ct);
}
