/*
 * Request to replace one product's base price with a new amount.
 */
using ByteAether.Ulid;
using Evdero.SharedKernel;

namespace Evdero.Inventario.Application.Features.ActualizarPrecioBase;

public sealed record ActualizarPrecioBaseCommand(Ulid ProductoId, Dinero NuevoPrecioBase);
