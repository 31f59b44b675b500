namespace Evdero.Inventario.Application.Features.ListarProductosVendibles;

/// <summary>Productos activos para vender, de una categoría o de todas.</summary>
public sealed record ListarProductosVendiblesQuery(Ulid? CategoriaId);
