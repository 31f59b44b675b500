using Evdero.Caja.Domain;

namespace Evdero.Caja.Application.Features.ObtenerTurnoActual;

/// <summary>El turno operativo de la caja de la sesión.</summary>
public sealed record TurnoActualDto(Ulid Id, string NumeroTurno, EstadoTurno Estado, DateTimeOffset FechaApertura);
