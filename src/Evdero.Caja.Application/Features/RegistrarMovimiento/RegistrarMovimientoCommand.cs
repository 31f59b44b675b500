using Evdero.Caja.Domain;
using Evdero.SharedKernel;

namespace Evdero.Caja.Application.Features.RegistrarMovimiento;

/// <summary>
/// Movimiento manual de efectivo del turno. Por encima del umbral de la sucursal exige quién autoriza.
/// </summary>
public sealed record RegistrarMovimientoCommand(
    Ulid TurnoCajaId,
    TipoMovimientoCaja Tipo,
    Dinero Monto,
    string? Motivo,
    Ulid? UsuarioAutorizaId = null,
    string? ComprobanteGastoPath = null);
