/*
 * Input record holding only the target account's id.
 */
namespace Evdero.PuntoDeVenta.Application.Features.AnularCuenta;

public sealed record AnularCuentaCommand(Ulid CuentaId);
