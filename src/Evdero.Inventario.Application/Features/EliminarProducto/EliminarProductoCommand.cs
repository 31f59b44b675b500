namespace Evdero.Inventario.Application.Features.EliminarProducto;

/// <summary>Elimina un producto que no es componente de ningún combo.</summary>
public sealed record EliminarProductoCommand(Ulid ProductoId);
