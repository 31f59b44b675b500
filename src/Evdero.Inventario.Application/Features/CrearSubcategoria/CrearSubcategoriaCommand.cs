namespace Evdero.Inventario.Application.Features.CrearSubcategoria;

/// <summary>Alta de una subcategoría bajo una categoría.</summary>
public sealed record CrearSubcategoriaCommand(Ulid CategoriaId, string Nombre, int Orden);
