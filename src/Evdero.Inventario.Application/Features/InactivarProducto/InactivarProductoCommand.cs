namespace Evdero.Inventario.Application.Features.InactivarProducto;

/// <summary>Da de baja un producto activo.</summary>
public sealed record InactivarProductoCommand(Ulid ProductoId);
