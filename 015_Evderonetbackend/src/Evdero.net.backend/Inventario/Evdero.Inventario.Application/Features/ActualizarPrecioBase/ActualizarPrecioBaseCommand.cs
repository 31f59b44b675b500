using ByteAether.Ulid;

namespace Evdero.Inventario.Application.Features.ActualizarPrecioBase;

public sealed record ActualizarPrecioBaseCommand(Ulid ProductoId, decimal NuevoPrecioBase);
