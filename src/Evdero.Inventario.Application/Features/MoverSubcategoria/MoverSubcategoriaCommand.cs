namespace Evdero.Inventario.Application.Features.MoverSubcategoria;

/// <summary>Intercambia el orden de una subcategoría con su vecina dentro de la categoría.</summary>
public sealed record MoverSubcategoriaCommand(Ulid SubcategoriaId, bool HaciaArriba);
