namespace Evdero.Inventario.Application.Features.InactivarProducto;

/// <summary>Vuelve a activar un producto dado de baja.</summary>
public sealed record ReactivarProductoCommand(Ulid ProductoId);
