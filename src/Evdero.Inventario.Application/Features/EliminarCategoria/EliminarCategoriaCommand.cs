namespace Evdero.Inventario.Application.Features.EliminarCategoria;

/// <summary>Elimina una categoría sin subcategorías ni productos.</summary>
public sealed record EliminarCategoriaCommand(Ulid CategoriaId);
