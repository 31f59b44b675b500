namespace Evdero.Inventario.Application.Features.EliminarSubcategoria;

/// <summary>Elimina una subcategoría sin productos.</summary>
public sealed record EliminarSubcategoriaCommand(Ulid SubcategoriaId);
