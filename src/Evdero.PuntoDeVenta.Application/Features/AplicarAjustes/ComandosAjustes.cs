using Evdero.SharedKernel;

namespace Evdero.PuntoDeVenta.Application.Features.AplicarAjustes;

/// <summary>
/// Both the percentage and the amount are nullable. The aggregate decides which combination is
/// valid.
/// </summary>
public sealed record AplicarDescuentoGlobalCommand(Ulid CuentaId, decimal? Porcentaje, Dinero? Monto = null);

public sealed record AplicarDescuentoLineaCommand(Ulid CuentaId, Ulid LineaId, decimal? Porcentaje, Dinero? Monto = null);

/// <summary>
/// A non-null flag, because the account-level service has no inherited state.
/// </summary>
public sealed record AplicarServicioGlobalCommand(Ulid CuentaId, bool AplicaServicio);

/// <summary><c>AplicaServicio</c> null: la línea vuelve a heredar el servicio de la cuenta.</summary>
public sealed record AplicarServicioLineaCommand(Ulid CuentaId, Ulid LineaId, bool? AplicaServicio);
