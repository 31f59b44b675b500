using Evdero.SharedKernel;

namespace Evdero.Caja.Domain.Repositorios;

/// <summary>
/// Fila del listado de turnos de una sucursal. El fondo teórico esperado es el que dejó el cierre anterior de la
/// caja; <c>ConformeApertura</c> dice si el fondo inicial declarado coincide con él.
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
    Dinero? FondoTeoricoEsperadoCrc,
    Dinero? FondoTeoricoEsperadoUsd,
    bool ConformeApertura,
    Dinero? DiferenciaCrc,
    Dinero? DiferenciaUsd);

/// <summary>
/// Rango de fechas de apertura (ambos extremos opcionales) y tope de filas del listado de turnos.
/// </summary>
public sealed record FiltroListadoTurnos(DateTimeOffset? Desde, DateTimeOffset? Hasta, int Limite);
