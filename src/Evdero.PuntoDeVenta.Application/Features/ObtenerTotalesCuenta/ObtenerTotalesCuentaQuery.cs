/*
 * A query by account id, and the DTO it answers with: the account's state, currency, global
 * settings and totals, plus each line's prices and its LineaParaCalculo input.
 */
using Evdero.PuntoDeVenta.Domain;
using Evdero.SharedKernel;

namespace Evdero.PuntoDeVenta.Application.Features.ObtenerTotalesCuenta;

public sealed record ObtenerTotalesCuentaQuery(Ulid CuentaId);

public sealed record CuentaConTotalesDto(
    Ulid Id,
    EstadoCuenta Estado,
    Moneda Moneda,
    IReadOnlyList<LineaConTotalesDto> Lineas,
    TotalesCuenta Totales,
    bool AplicaServicioGlobal,
    decimal? PorcentajeDescuentoGlobal);

/// <summary>
/// A null AplicaServicioLinea means the line inherits the account's service setting.
/// </summary>
public sealed record LineaConTotalesDto(
    Ulid Id,
    string NombreProducto,
    decimal Cantidad,
    Dinero PrecioBase,
    decimal PrecioVenta,
    decimal TasaIva,
    LineaParaCalculo Calculo,
    TotalesLinea Totales,
    bool? AplicaServicioLinea,
    decimal? PorcentajeDescuentoLinea);
