namespace Evdero.Inventario.Application.Features.EditarSubcategoria;

/// <summary>Renombra una subcategoría.</summary>
public sealed record EditarSubcategoriaCommand(Ulid SubcategoriaId, string Nombre);
