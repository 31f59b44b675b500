namespace Evdero.Inventario.Application.Features.EditarCategoria;

/// <summary>Renombra una categoría.</summary>
public sealed record EditarCategoriaCommand(Ulid CategoriaId, string Nombre);
