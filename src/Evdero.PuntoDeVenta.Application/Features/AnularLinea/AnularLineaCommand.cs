/*
 * Input record naming one line by account id and line id.
 */
namespace Evdero.PuntoDeVenta.Application.Features.AnularLinea;

public sealed record AnularLineaCommand(Ulid CuentaId, Ulid LineaId);
