using Evdero.Inventario.Application.Features.ListarCatalogo;
using Evdero.Inventario.Application.Puertos;
using Evdero.SharedKernel;

namespace Evdero.Comandos;

/// <summary><c>ListarCategorias</c>: las categorías del catálogo (<see cref="ListarCatalogoHandler.ListarCategoriasAsync"/>).</summary>
public sealed class ListarCategoriasHandler(ListarCatalogoHandler catalogo)
{
    public Task<Result<IReadOnlyList<CategoriaDto>>> Handle(CancellationToken ct) => catalogo.ListarCategoriasAsync(ct);
}

/// <summary><c>ListarSubcategorias</c>: las subcategorías de todas las categorías.</summary>
public sealed class ListarSubcategoriasHandler(ListarCatalogoHandler catalogo)
{
    public Task<Result<IReadOnlyList<SubcategoriaDto>>> Handle(CancellationToken ct) => catalogo.ListarSubcategoriasAsync(ct);
}

/// <summary><c>ListarProductosCatalogo {...}</c>: la vista de catálogo con búsqueda y filtros.</summary>
public sealed class ListarProductosCatalogoHandler(ListarCatalogoHandler catalogo)
{
    public Task<Result<IReadOnlyList<ProductoCatalogoDto>>> Handle(ListarProductosCatalogoQuery consulta, CancellationToken ct) =>
        catalogo.ListarProductosAsync(consulta, ct);
}

/// <summary>Término a buscar en el catálogo CABYS de Hacienda.</summary>
public sealed record BuscarCabysQuery(string Termino);

/// <summary><c>BuscarCabys {"Termino":"..."}</c>: consulta CABYS por <see cref="IProveedorCabys"/>.</summary>
public sealed class BuscarCabysHandler(IProveedorCabys cabys)
{
    public Task<Result<IReadOnlyList<ResultadoCabys>>> Handle(BuscarCabysQuery consulta, CancellationToken ct) =>
        cabys.BuscarAsync(consulta.Termino, ct);
}
