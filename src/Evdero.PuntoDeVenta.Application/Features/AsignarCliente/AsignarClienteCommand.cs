/*
 * Input record pairing an account id with the client id to assign.
 */
namespace Evdero.PuntoDeVenta.Application.Features.AsignarCliente;

public sealed record AsignarClienteCommand(Ulid CuentaId, Ulid ClienteId);
