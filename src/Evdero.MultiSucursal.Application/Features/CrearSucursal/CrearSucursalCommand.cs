/*
 * Request to create a new branch, giving only its name.
 */
namespace Evdero.MultiSucursal.Application.Features.CrearSucursal;

public sealed record CrearSucursalCommand(string Nombre);
