namespace Evdero.Caja.Application.Features.AsignarSinpesACuenta;

/// <summary>Reparte montos (en colones) de uno o varios SINPE entrantes contra una cuenta.</summary>
public sealed record AsignarSinpesACuentaCommand(IReadOnlyList<AsignacionSinpe> Asignaciones);

/// <summary>Monto que se toma del disponible de un SINPE entrante.</summary>
public sealed record AsignacionSinpe(Ulid SinpeEntranteId, decimal Monto);
