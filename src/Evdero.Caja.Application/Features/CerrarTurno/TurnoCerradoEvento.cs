using Evdero.SharedKernel;

namespace Evdero.Caja.Application.Features.CerrarTurno;

/// <summary>
/// Resultado del cierre: el arqueo (contado, esperado y diferencia por moneda), los totales por medio de
/// pago y los saldos pendientes de las dos bolsas del 10 % de servicio del turno.
/// </summary>
public sealed record TurnoCerradoEvento(
    Ulid TenantId,
    Ulid SucursalId,
    Ulid TurnoCajaId,
    string NumeroTurno,
    Dinero EfectivoContadoCrc,
    Dinero EfectivoContadoUsd,
    Dinero EfectivoEsperadoCrc,
    Dinero EfectivoEsperadoUsd,
    Dinero DiferenciaCrc,
    Dinero DiferenciaUsd,
    IReadOnlyList<(int MedioPago, Dinero Total)> TotalesPorMedio,
    Dinero SaldoServicio10Efectivo,
    Dinero SaldoServicio10Tarjeta,
    DateTimeOffset OcurrioEn) : IEventoDominio;
