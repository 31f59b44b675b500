/*
 * Reads and stages one tenant's product categories through InventarioDbContext; each query filters
 * on the tenant id, and adds or removes reach the database only when GuardarCambiosAsync saves.
 */
using ByteAether.Ulid;
using Evdero.Inventario.Domain;
using Evdero.Inventario.Domain.Repositorios;
using Microsoft.EntityFrameworkCore;

namespace Evdero.Inventario.Infrastructure.Persistencia.Repositorios;

public sealed class CategoriaProductoRepository : ICategoriaProductoRepository
{
    private readonly InventarioDbContext _db;

    public CategoriaProductoRepository(InventarioDbContext db)
    {
        _db = db;
    }

    public Task<CategoriaProducto?> ObtenerPorIdAsync(Ulid tenantId, Ulid categoriaId, CancellationToken ct)
    {
        return _db.Categorias
            .FirstOrDefaultAsync(c => c.TenantId == tenantId && c.Id == categoriaId, ct);
    }

    public Task<bool> ExisteNombreAsync(Ulid tenantId, string nombre, CancellationToken ct)
    {
        return _db.Categorias
            .AnyAsync(c => c.TenantId == tenantId && c.Nombre == nombre, ct);
    }

    /// <summary>
    /// Ties in Orden fall back to Nombre, which keeps the listing order stable.
    /// </summary>
    public async Task<IReadOnlyList<CategoriaProducto>> ListarAsync(Ulid tenantId, CancellationToken ct)
    {
        return await _db.Categorias
            .Where(c => c.TenantId == tenantId)
            .OrderBy(c => c.Orden)
            .ThenBy(c => c.Nombre)
            .ToListAsync(ct);
    }

    /// <summary>
    /// With orders 1, 3 and 5 and ordenActual 3, haciaArriba true returns 1 and false returns 5;
    /// the result is null when nothing lies beyond.
    /// </summary>
    public Task<CategoriaProducto?> ObtenerVecinoAsync(
        Ulid tenantId,
        int ordenActual,
        bool haciaArriba,
        CancellationToken ct)
    {
        // Strict comparisons mean a category that shares ordenActual is never returned.
        if (!haciaArriba)
        {
            return _db.Categorias
                .Where(c => c.TenantId == tenantId && c.Orden > ordenActual)
                .OrderBy(c => c.Orden)
                .FirstOrDefaultAsync(ct);
        }

        return _db.Categorias
            .Where(c => c.TenantId == tenantId && c.Orden < ordenActual)
            .OrderByDescending(c => c.Orden)
            .FirstOrDefaultAsync(ct);
    }

    /// <summary>
    /// Only marks the entity as added; nothing is written until GuardarCambiosAsync.
    /// </summary>
    public Task AgregarAsync(CategoriaProducto categoria, CancellationToken ct)
    {
        _db.Categorias.Add(categoria);
        return Task.CompletedTask;
    }

    /// <summary>
    /// Only marks the entity for deletion; the row stays until GuardarCambiosAsync.
    /// </summary>
    public Task EliminarAsync(CategoriaProducto categoria, CancellationToken ct)
    {
        _db.Categorias.Remove(categoria);
        return Task.CompletedTask;
    }

    /// <summary>
    /// Commits every pending change tracked by this context in one save.
    /// </summary>
    public Task GuardarCambiosAsync(CancellationToken ct)
    {
        return _db.SaveChangesAsync(ct);
    }
}
