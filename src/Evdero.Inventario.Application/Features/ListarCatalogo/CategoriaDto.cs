namespace Evdero.Inventario.Application.Features.ListarCatalogo;

/// <summary>Una categoría del catálogo.</summary>
public sealed record CategoriaDto(Ulid Id, string Nombre, int Orden);
