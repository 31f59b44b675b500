/*
 * Stores and queries sale products in InventarioDbContext for one tenant at a time: every read
 * takes a tenantId and filters on it. Reads that return products go through Agregados, so each
 * product comes back with its combo components and additional taxes loaded. Add and Remove only
 * stage changes in the context, and nothing reaches the database until GuardarCambiosAsync, so
 * callers stage first and save last.
 */
using ByteAether.Ulid;
using Evdero.Inventario.Domain;
using Evdero.Inventario.Domain.Repositorios;
using Microsoft.EntityFrameworkCore;

namespace Evdero.Inventario.Infrastructure.Persistencia.Repositorios;

public sealed class ProductoVentaRepository : IProductoVentaRepository
{
    private readonly InventarioDbContext _db;

    public ProductoVentaRepository(InventarioDbContext db)
    {
        _db = db;
    }

    // El agregado completo: el producto con sus componentes de combo y sus impuestos adicionales.
    private IQueryable<ProductoVenta> Agregados(Ulid tenantId) => _db.Productos
        .Include(p => p.ComponentesCombo)
        .Include(p => p.ImpuestosAdicionales)
        .Where(p => p.TenantId == tenantId);

    public Task<ProductoVenta?> ObtenerPorIdAsync(Ulid tenantId, Ulid productoId, CancellationToken ct)
    {
        // Gives null both for an unknown id and for an id of another tenant; inactive products are
        // returned too, which is why the point-of-sale adapter checks Activo itself.
        return Agregados(tenantId).FirstOrDefaultAsync(p => p.Id == productoId, ct);
    }

    public Task<bool> ExisteCodigoAsync(Ulid tenantId, string codigo, CancellationToken ct)
    {
        // Exact match on the code, counting inactive products as well, so a retired product still
        // reserves its code.
        return _db.Productos.AnyAsync(p => p.TenantId == tenantId && p.Codigo == codigo, ct);
    }

    public async Task<IReadOnlyList<ProductoVenta>> ListarActivosAsync(Ulid tenantId, Ulid? categoriaId, CancellationToken ct)
    {
        var consulta = Agregados(tenantId).Where(p => p.Activo);
        // With a null categoriaId the active products of every category are listed.
        if (categoriaId is { } categoria)
            consulta = consulta.Where(p => p.CategoriaId == categoria);
        return await EnOrdenDeCatalogo(consulta).ToListAsync(ct);
    }

    public async Task<IReadOnlyList<ProductoVenta>> ListarCatalogoAsync(
        Ulid tenantId, string texto, Ulid? categoriaId, Ulid? subcategoriaId, CancellationToken ct)
    {
        var consulta = Agregados(tenantId);
        // Empty or whitespace-only text adds no filter, so the whole tenant catalog is listed.
        if (!string.IsNullOrWhiteSpace(texto))
        {
            // Trims and wraps the text for a contains match: " cafe " becomes "%cafe%", which
            // matches any name or code containing "cafe".
            var patron = $"%{texto.Trim()}%";
            consulta = consulta.Where(p => EF.Functions.Like(p.Nombre, patron) || EF.Functions.Like(p.Codigo, patron));
        }

        if (categoriaId is { } categoria)
        {
            consulta = consulta.Where(p => p.CategoriaId == categoria);
            // The subcategory filter is applied only inside a category; a subcategoriaId given
            // without categoriaId is ignored.
            if (subcategoriaId is { } subcategoria)
                consulta = consulta.Where(p => p.SubcategoriaId == subcategoria);
        }

        return await EnOrdenDeCatalogo(consulta).ToListAsync(ct);
    }

    /// <summary>
    /// Groups by category id, then subcategory id, both descending, then by name ascending inside
    /// each group; SQLite sorts nulls lowest, so products without a category come last.
    /// </summary>
    private static IQueryable<ProductoVenta> EnOrdenDeCatalogo(IQueryable<ProductoVenta> consulta) => consulta
        .OrderByDescending(p => p.CategoriaId)
        .ThenByDescending(p => p.SubcategoriaId)
        .ThenBy(p => p.Nombre);

    public Task AgregarAsync(ProductoVenta producto, CancellationToken ct)
    {
        // EF tracks the whole reachable graph, so combo components and additional taxes already on
        // the product are staged with it.
        _db.Productos.Add(producto);
        return Task.CompletedTask;
    }

    public Task EliminarAsync(ProductoVenta producto, CancellationToken ct)
    {
        _db.Productos.Remove(producto);
        return Task.CompletedTask;
    }

    public Task<bool> EsComponenteDeAlgunComboAsync(Ulid tenantId, Ulid productoId, CancellationToken ct)
    {
        // Looks through the combo components of all of the tenant's products, active or not.
        return _db.Productos
            .Where(p => p.TenantId == tenantId)
            .SelectMany(p => p.ComponentesCombo)
            .AnyAsync(c => c.ProductoComponenteId == productoId, ct);
    }

    public Task<bool> ExisteConCategoriaAsync(Ulid tenantId, Ulid categoriaId, CancellationToken ct)
    {
        // Counts inactive products too.
        return _db.Productos.AnyAsync(p => p.TenantId == tenantId && p.CategoriaId == categoriaId, ct);
    }

    public Task<bool> ExisteConSubcategoriaAsync(Ulid tenantId, Ulid subcategoriaId, CancellationToken ct)
    {
        return _db.Productos.AnyAsync(p => p.TenantId == tenantId && p.SubcategoriaId == subcategoriaId, ct);
    }

    public Task GuardarCambiosAsync(CancellationToken ct)
    {
        // Saves everything this context is tracking, not only products.
        return _db.SaveChangesAsync(ct);
    }
}
