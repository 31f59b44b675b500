using Evdero.Caja.Domain;
using Evdero.SharedKernel;

namespace Evdero.Caja.Application.Features.RegistrarCobro;

/// <summary>
/// Cobro de una cuenta en un turno: su 10 % de servicio y los pagos con que se cobró, para repartir el
/// 10 % entre la bolsa de efectivo y la de tarjeta.
/// </summary>
public sealed record RegistrarCobroCommand(
    Ulid TenantId,
    Ulid SucursalId,
    Ulid TurnoCajaId,
    Ulid CuentaId,
    Dinero TotalServicio10,
    IReadOnlyList<PagoCobro> Pagos,
    DateTimeOffset FechaCobro);

/// <summary>Un pago del cobro: su medio y su monto en la moneda principal.</summary>
public sealed record PagoCobro(MedioPagoCaja Medio, Dinero MontoEquivalente);

/// <summary>Anula los pasivos pendientes del 10 % de una cuenta cuyo cobro se revierte.</summary>
public sealed record RevertirCobroCommand(Ulid TenantId, Ulid CuentaId);
