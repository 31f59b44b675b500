namespace Evdero.Inventario.Application.Features.CrearCategoria;

/// <summary>Alta de una categoría de productos en la posición <c>Orden</c>.</summary>
public sealed record CrearCategoriaCommand(string Nombre, int Orden);
