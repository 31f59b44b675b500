/*
 * Input record with an account id and an alias that may be null.
 */
namespace Evdero.PuntoDeVenta.Application.Features.EstablecerAliasCuenta;

public sealed record EstablecerAliasCuentaCommand(Ulid CuentaId, string? Alias);
