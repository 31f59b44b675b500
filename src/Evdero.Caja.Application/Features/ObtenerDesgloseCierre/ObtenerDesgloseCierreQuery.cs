using Evdero.Caja.Application.Servicios;
using Evdero.Caja.Domain;
using Evdero.SharedKernel;

namespace Evdero.Caja.Application.Features.ObtenerDesgloseCierre;

/// <summary>Desglose de cierre de un turno.</summary>
public sealed record ObtenerDesgloseCierreQuery(Ulid TurnoCajaId);

/// <summary>
/// Desglose de cierre: lo cobrado por medio, el 10 % pendiente por bolsa, el efectivo sacado y aportado
/// por moneda, el fondo inicial y el efectivo esperado.
/// </summary>
public sealed record DesgloseCierreDto(
    Ulid TurnoCajaId,
    Moneda Moneda,
    Dinero TotalCobrado,
    IReadOnlyList<VentaPorMedioDto> VentasPorMedio,
    Dinero PendienteServicio10Efectivo,
    Dinero PendienteServicio10Tarjeta,
    Dinero ExtraccionesCrc,
    Dinero ExtraccionesUsd,
    Dinero AportesCrc,
    Dinero AportesUsd,
    Dinero FondoInicial,
    EfectivoEsperado EfectivoEsperado,
    bool TieneMontos);

/// <summary>Total cobrado con un medio de pago.</summary>
public sealed record VentaPorMedioDto(MedioPagoCaja Medio, Dinero Total);
