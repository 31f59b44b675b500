namespace Evdero.Suscripciones.Application.Features.DesvincularCuenta;

/// <summary>Quita la cuenta vinculada del tenant.</summary>
public sealed record DesvincularCuentaCommand(Ulid TenantId);
