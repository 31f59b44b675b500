using Evdero.SharedKernel;

namespace Evdero.Caja.Domain.Repositorios;

/// <summary>
/// Fila del listado de turnos de una sucursal.
/// </summary>
public sealed record TurnoResumenDto(
    Ulid Id,
    string NumeroTurno,
    Ulid CajaId,
    EstadoTurno Estado,
    DateTimeOffset FechaApertura,
    DateTimeOffset? FechaCierre,
    Dinero FondoInicialCrc,
    Dinero FondoInicialUsd,
    Dinero? DiferenciaCrc,
    Dinero? DiferenciaUsd);

/// <summary>
/// Rango de fechas de apertura (ambos extremos opcionales) y tope de filas del listado de turnos.
/// </summary>
public sealed record FiltroListadoTurnos(DateTimeOffset? Desde, DateTimeOffset? Hasta, int Limite);
