/*
 * Stores service areas and tables through an EF Core context and scopes every read by tenant. The
 * add methods only stage entities in the context. Nothing reaches the database until
 * GuardarCambiosAsync runs SaveChangesAsync, so callers must add and then save on the same
 * instance.
 */
using ByteAether.Ulid;
using Evdero.PuntoDeVenta.Domain;
using Evdero.PuntoDeVenta.Domain.Repositorios;
using Microsoft.EntityFrameworkCore;

namespace Evdero.PuntoDeVenta.Infrastructure.Persistencia.Repositorios;

public sealed class SalonRepository : ISalonRepository
{
    private readonly PosDbContext _db;

    public SalonRepository(PosDbContext db) => _db = db;

    /// <summary>
    /// Both tenant and id must match, so an id that belongs to another tenant yields null.
    /// </summary>
    public Task<AreaServicio?> ObtenerAreaAsync(Ulid tenantId, Ulid areaId, CancellationToken ct)
        => _db.Areas.FirstOrDefaultAsync(a => a.TenantId == tenantId && a.Id == areaId, ct);

    public Task<Evdero.PuntoDeVenta.Domain.Mesa?> ObtenerMesaAsync(Ulid tenantId, Ulid mesaId, CancellationToken ct)
        => _db.Mesas.FirstOrDefaultAsync(m => m.TenantId == tenantId && m.Id == mesaId, ct);

    /// <summary>
    /// Inactive areas are left out, and the rest are sorted by Orden.
    /// </summary>
    public async Task<IReadOnlyList<AreaServicio>> ListarAreasAsync(Ulid tenantId, Ulid sucursalId, CancellationToken ct)
        => await _db.Areas.Where(a => a.TenantId == tenantId && a.SucursalId == sucursalId && a.Activa)
            .OrderBy(a => a.Orden).ToListAsync(ct);

    /// <summary>
    /// Without an OrderBy, the order of the tables is not specified.
    /// </summary>
    public async Task<IReadOnlyList<Evdero.PuntoDeVenta.Domain.Mesa>> ListarMesasAsync(Ulid tenantId, Ulid sucursalId, CancellationToken ct)
        => await _db.Mesas.Where(m => m.TenantId == tenantId && m.SucursalId == sucursalId && m.Activa)
            .ToListAsync(ct);

    /// <summary>
    /// Returns a completed task at once, because the area is only tracked until a save.
    /// </summary>
    public Task AgregarAreaAsync(AreaServicio area, CancellationToken ct)
    { _db.Areas.Add(area); return Task.CompletedTask; }

    public Task AgregarMesaAsync(Evdero.PuntoDeVenta.Domain.Mesa mesa, CancellationToken ct)
    { _db.Mesas.Add(mesa); return Task.CompletedTask; }

    public Task GuardarCambiosAsync(CancellationToken ct) => _db.SaveChangesAsync(ct);
}
