namespace Evdero.Inventario.Application.Features.MoverCategoria;

/// <summary>Intercambia el orden de una categoría con su vecina de arriba o de abajo.</summary>
public sealed record MoverCategoriaCommand(Ulid CategoriaId, bool HaciaArriba);
