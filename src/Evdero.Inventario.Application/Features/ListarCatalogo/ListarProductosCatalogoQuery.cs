namespace Evdero.Inventario.Application.Features.ListarCatalogo;

/// <summary>Búsqueda en el catálogo por texto (código o nombre), categoría y, dentro de ella, subcategoría.</summary>
public sealed record ListarProductosCatalogoQuery(string Texto, Ulid? CategoriaId, Ulid? SubcategoriaId);
