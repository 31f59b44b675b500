/*
 * Serves read-only catalogue queries for the tenant of the current session: categories,
 * subcategories, and sale products filtered by text, category and subcategory. Each method first
 * asks the inventory guard for a session. On failure it returns the guard's error as is and calls
 * no repository. On success the session's value is the tenant id for every repository read.
 * Product listing also loads the tenant's categories and subcategories to attach their names.
 */
using Evdero.Inventario.Application.Servicios;
using Evdero.Inventario.Domain.Repositorios;
using Evdero.SharedKernel;

namespace Evdero.Inventario.Application.Features.ListarCatalogo;

public sealed class ListarCatalogoHandler
{
    private readonly GuardiaInventario guardia;
    private readonly ICategoriaProductoRepository categorias;
    private readonly ISubcategoriaProductoRepository subcategorias;
    private readonly IProductoVentaRepository productos;

    public ListarCatalogoHandler(
        GuardiaInventario guardia,
        ICategoriaProductoRepository categorias,
        ISubcategoriaProductoRepository subcategorias,
        IProductoVentaRepository productos)
    {
        this.guardia = guardia;
        this.categorias = categorias;
        this.subcategorias = subcategorias;
        this.productos = productos;
    }

    public async Task<Result<IReadOnlyList<CategoriaDto>>> ListarCategoriasAsync(CancellationToken ct)
    {
        Result<ByteAether.Ulid.Ulid> acceso = this.guardia.ExigirSesion();
        if (acceso.EsFallido)
        {
            return Result.Fallido<IReadOnlyList<CategoriaDto>>(acceso.Error);
        }

        IReadOnlyList<Domain.CategoriaProducto> lista = await this.categorias.ListarAsync(acceso.Valor, ct);
        List<CategoriaDto> respuesta = new List<CategoriaDto>();
        // Copies id, name and order in the sequence the repository returns them; this handler does
        // no sorting.
        respuesta.AddRange(lista.Select(c => new CategoriaDto(c.Id, c.Nombre, c.Orden)));
        return Result.Exitoso<IReadOnlyList<CategoriaDto>>(respuesta);
    }

    public async Task<Result<IReadOnlyList<SubcategoriaDto>>> ListarSubcategoriasAsync(CancellationToken ct)
    {
        Result<ByteAether.Ulid.Ulid> acceso = this.guardia.ExigirSesion();
        if (acceso.EsFallido)
        {
            return Result.Fallido<IReadOnlyList<SubcategoriaDto>>(acceso.Error);
        }

        IReadOnlyList<Domain.SubcategoriaProducto> lista = await this.subcategorias.ListarAsync(acceso.Valor, ct);
        List<SubcategoriaDto> respuesta = new List<SubcategoriaDto>();
        // The parent CategoriaId is carried along, so callers can relate each subcategory to its
        // category.
        respuesta.AddRange(
            lista.Select(s => new SubcategoriaDto(s.Id, s.CategoriaId, s.Nombre, s.Orden)));
        return Result.Exitoso<IReadOnlyList<SubcategoriaDto>>(respuesta);
    }

    public async Task<Result<IReadOnlyList<ProductoCatalogoDto>>> ListarProductosAsync(
        ListarProductosCatalogoQuery consulta,
        CancellationToken ct)
    {
        Result<ByteAether.Ulid.Ulid> acceso = this.guardia.ExigirSesion();
        if (acceso.EsFallido)
        {
            return Result.Fallido<IReadOnlyList<ProductoCatalogoDto>>(acceso.Error);
        }

        ByteAether.Ulid.Ulid tenantId = acceso.Valor;
        // All filtering by text, category and subcategory happens in the repository; the handler
        // passes the query's values through and filters nothing further.
        IReadOnlyList<Domain.ProductoVenta> listaProductos = await this.productos.ListarCatalogoAsync(
            tenantId,
            consulta.Texto,
            consulta.CategoriaId,
            consulta.SubcategoriaId,
            ct);

        // These two lookups run one after the other after the product query, so one product
        // listing makes three sequential awaited reads.
        IReadOnlyList<Domain.CategoriaProducto> listaCategorias = await this.categorias.ListarAsync(tenantId, ct);
        IReadOnlyList<Domain.SubcategoriaProducto> listaSubcategorias =
            await this.subcategorias.ListarAsync(tenantId, ct);

        // ToDictionary throws ArgumentException on a repeated key, so the category and subcategory
        // lists must not contain duplicate ids.
        Dictionary<ByteAether.Ulid.Ulid, string> nombresCategoria =
            listaCategorias.ToDictionary(c => c.Id, c => c.Nombre);
        Dictionary<ByteAether.Ulid.Ulid, string> nombresSubcategoria =
            listaSubcategorias.ToDictionary(s => s.Id, s => s.Nombre);

        List<ProductoCatalogoDto> respuesta = new List<ProductoCatalogoDto>();
        // A null id, or an id not found in the tenant's lists, yields an empty name rather than
        // null. For example, a SubcategoriaId with no matching subcategory keeps its id but gets
        // the name "".
        respuesta.AddRange(listaProductos.Select(p => new ProductoCatalogoDto(
            p.Id,
            p.Codigo,
            p.Nombre,
            p.CategoriaId,
            p.CategoriaId is not null && nombresCategoria.TryGetValue(p.CategoriaId.Value, out string? nc) ? nc : "",
            p.SubcategoriaId,
            p.SubcategoriaId is not null && nombresSubcategoria.TryGetValue(p.SubcategoriaId.Value, out string? ns)
                ? ns
                : "",
            p.CodigoCabys,
            p.CodigoTarifaIva,
            p.TasaIva,
            p.UnidadMedidaFiscal,
            p.PrecioBase,
            p.UnidadVenta)));
        return Result.Exitoso<IReadOnlyList<ProductoCatalogoDto>>(respuesta);
    }
}
