/*
 * Request to rename an existing cash register to NuevoNombre.
 */
using ByteAether.Ulid;

namespace Evdero.MultiSucursal.Application.Features.EditarCaja;

public sealed record EditarCajaCommand(Ulid CajaId, string NuevoNombre);
