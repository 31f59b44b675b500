namespace Evdero.Inventario.Application.Features.ListarCatalogo;

/// <summary>Una subcategoría del catálogo.</summary>
public sealed record SubcategoriaDto(Ulid Id, Ulid CategoriaId, string Nombre, int Orden);
