/*
 * Request to create a named cash register in the given branch.
 */
using ByteAether.Ulid;

namespace Evdero.MultiSucursal.Application.Features.CrearCaja;

public sealed record CrearCajaCommand(Ulid SucursalId, string Nombre);
