using Evdero.Caja.Domain;
using Evdero.SharedKernel;

namespace Evdero.Caja.Application.Puertos;

/// <summary>
/// Pago activo de un turno, en formato Caja: su medio, el monto en su moneda original y su equivalente en
/// la moneda principal.
/// </summary>
public sealed record PagoTurnoDto(MedioPagoCaja Medio, Dinero Monto, Dinero MontoEquivalente);
