/*
 * Reads and stages configuration values per tenant through the EF Core context. Add and remove
 * only mark entities in the shared change tracker, and nothing reaches the database until
 * GuardarCambiosAsync runs SaveChangesAsync, so callers must call it after staging changes.
 */
using Evdero.Configuracion.Domain;
using Evdero.Configuracion.Domain.Repositorios;
using Microsoft.EntityFrameworkCore;

namespace Evdero.Configuracion.Infrastructure.Persistencia.Repositorios;

public sealed class ValorConfiguracionRepository : IValorConfiguracionRepository
{
    private readonly ConfiguracionDbContext _db;

    public ValorConfiguracionRepository(ConfiguracionDbContext db)
    {
        _db = db;
    }

    /// <summary>
    /// A null sucursalId matches only rows whose SucursalId is null, and the result is null when no
    /// row matches.
    /// </summary>
    public Task<ValorConfiguracion?> ObtenerAsync(ByteAether.Ulid.Ulid tenantId, ByteAether.Ulid.Ulid definicionOpcionId, ByteAether.Ulid.Ulid? sucursalId, CancellationToken ct)
        => _db.Valores.FirstOrDefaultAsync(v => v.TenantId == tenantId && v.DefinicionOpcionId == definicionOpcionId && v.SucursalId == sucursalId, ct);

    /// <summary>
    /// Returns rows for every sucursal, the null one included, and an empty id collection yields an
    /// empty list.
    /// </summary>
    public async Task<IReadOnlyList<ValorConfiguracion>> ObtenerPorDefinicionesAsync(ByteAether.Ulid.Ulid tenantId, IReadOnlyCollection<ByteAether.Ulid.Ulid> definicionOpcionIds, CancellationToken ct)
        => await _db.Valores.Where(v => v.TenantId == tenantId && definicionOpcionIds.Contains(v.DefinicionOpcionId)).ToListAsync(ct);

    public Task AgregarAsync(ValorConfiguracion valor, CancellationToken ct)
    {
        _db.Valores.Add(valor);
        return Task.CompletedTask;
    }

    public Task EliminarAsync(ValorConfiguracion valor, CancellationToken ct)
    {
        _db.Valores.Remove(valor);
        return Task.CompletedTask;
    }

    public Task GuardarCambiosAsync(CancellationToken ct) => _db.SaveChangesAsync(ct);
}
