/*
 * Input records that change a single account line, each addressed by account id and line id.
 */
using Evdero.SharedKernel;

namespace Evdero.PuntoDeVenta.Application.Features.ModificarLinea;

public sealed record ModificarCantidadCommand(Ulid CuentaId, Ulid LineaId, decimal NuevaCantidad);

public sealed record RenombrarLineaCommand(Ulid CuentaId, Ulid LineaId, string NuevoNombre);

/// <summary>
/// The new price arrives with tax included, as money.
/// </summary>
public sealed record ModificarPrecioLineaCommand(Ulid CuentaId, Ulid LineaId, Dinero NuevoPrecioConIva);
