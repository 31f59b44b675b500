/*
 * Reads and stages product subcategories in InventarioDbContext, filtering every query by tenant,
 * and by parent category for names, neighbours and the existence check. ObtenerVecinoAsync finds
 * the sibling next to a given Orden so a move can swap the two positions. Add and Remove only
 * stage changes; GuardarCambiosAsync writes them.
 */
using ByteAether.Ulid;
using Evdero.Inventario.Domain;
using Evdero.Inventario.Domain.Repositorios;
using Microsoft.EntityFrameworkCore;

namespace Evdero.Inventario.Infrastructure.Persistencia.Repositorios;

public sealed class SubcategoriaProductoRepository : ISubcategoriaProductoRepository
{
    private readonly InventarioDbContext _db;

    public SubcategoriaProductoRepository(InventarioDbContext db)
    {
        _db = db;
    }

    public Task<SubcategoriaProducto?> ObtenerPorIdAsync(Ulid tenantId, Ulid subcategoriaId, CancellationToken ct)
    {
        return _db.Subcategorias
            .FirstOrDefaultAsync(s => s.TenantId == tenantId && s.Id == subcategoriaId, ct);
    }

    /// <summary>
    /// Names must match exactly and are compared only within one category, so the same name may
    /// exist under two different categories.
    /// </summary>
    public Task<bool> ExisteNombreAsync(Ulid tenantId, Ulid categoriaId, string nombre, CancellationToken ct)
    {
        return _db.Subcategorias
            .AnyAsync(s => s.TenantId == tenantId && s.CategoriaId == categoriaId && s.Nombre == nombre, ct);
    }

    public async Task<IReadOnlyList<SubcategoriaProducto>> ListarAsync(Ulid tenantId, CancellationToken ct)
    {
        // Subcategories with the same Orden are listed in name order.
        return await _db.Subcategorias
            .Where(s => s.TenantId == tenantId)
            .OrderBy(s => s.CategoriaId)
            .ThenBy(s => s.Orden)
            .ThenBy(s => s.Nombre)
            .ToListAsync(ct);
    }

    public Task<SubcategoriaProducto?> ObtenerVecinoAsync(
        Ulid tenantId,
        Ulid categoriaId,
        int ordenActual,
        bool haciaArriba,
        CancellationToken ct)
    {
        // Only siblings of the same tenant and category count as neighbours.
        var hermanas = _db.Subcategorias.Where(s => s.TenantId == tenantId && s.CategoriaId == categoriaId);
        if (!haciaArriba)
        {
            // With sibling orders 1, 3 and 7 and ordenActual 3, moving down returns the one at 7;
            // at the last position there is none and the result is null.
            return hermanas
                .Where(s => s.Orden > ordenActual)
                .OrderBy(s => s.Orden)
                .FirstOrDefaultAsync(ct);
        }

        // Same siblings moving up from 3 returns the one at 1, the closest smaller order; from the
        // first position the result is null.
        return hermanas
            .Where(s => s.Orden < ordenActual)
            .OrderByDescending(s => s.Orden)
            .FirstOrDefaultAsync(ct);
    }

    public Task<bool> ExistenBajoCategoriaAsync(Ulid tenantId, Ulid categoriaId, CancellationToken ct)
    {
        // True if the category has at least one subcategory for this tenant.
        return _db.Subcategorias
            .AnyAsync(s => s.TenantId == tenantId && s.CategoriaId == categoriaId, ct);
    }

    public Task AgregarAsync(SubcategoriaProducto subcategoria, CancellationToken ct)
    {
        _db.Subcategorias.Add(subcategoria);
        return Task.CompletedTask;
    }

    public Task EliminarAsync(SubcategoriaProducto subcategoria, CancellationToken ct)
    {
        _db.Subcategorias.Remove(subcategoria);
        return Task.CompletedTask;
    }

    public Task GuardarCambiosAsync(CancellationToken ct)
    {
        // Saves every change tracked by the shared context.
        return _db.SaveChangesAsync(ct);
    }
}
