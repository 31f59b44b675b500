/*
 * Input record holding only the id of the account concerned.
 */
namespace Evdero.PuntoDeVenta.Application.Features.EliminarCuenta;

public sealed record EliminarCuentaCommand(Ulid CuentaId);
