using Evdero.PuntoDeVenta.Domain;
using Evdero.SharedKernel;

namespace Evdero.PuntoDeVenta.Application.Features.CobrarCuenta;

/// <summary>Cobra una cuenta con uno o más pagos.</summary>
public sealed record CobrarCuentaCommand(Ulid CuentaId, IReadOnlyList<PagoComando> Pagos);

/// <summary>
/// Un pago del cobro. En otra moneda que la de la cuenta, <see cref="MontoEquivalente"/> trae el monto ya
/// convertido a la moneda de la cuenta.
/// </summary>
public sealed record PagoComando(MedioPago MedioPago, Dinero Monto, Dinero? MontoEquivalente = null, string? Referencia = null);

/// <summary>La cuenta quedó cobrada: sus totales, sus pagos y el vuelto.</summary>
public sealed record CuentaCobradaEvento(
    Ulid TenantId,
    Ulid SucursalId,
    Ulid CuentaId,
    Ulid TurnoCajaId,
    long ConsecutivoInterno,
    Moneda Moneda,
    TotalesCuenta Totales,
    IReadOnlyList<PagoDelEvento> Pagos,
    Dinero TotalPagado,
    Dinero Vuelto,
    DateTimeOffset OcurrioEn) : IEventoDominio;

/// <summary>Un pago del cobro, con su monto recibido y su equivalente en la moneda de la cuenta.</summary>
public sealed record PagoDelEvento(MedioPago MedioPago, Dinero Monto, Dinero MontoEquivalente);
