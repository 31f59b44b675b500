/*
 * Declares shift persistence within a tenant: fetch by id, find a cash register's operational or
 * last closed shift, count its shifts for a given day, and list summaries for a branch through a
 * filter.
 */
namespace Evdero.Caja.Domain.Repositorios;

using ByteAether.Ulid;

public interface ITurnoCajaRepository
{
    Task<TurnoCaja> ObtenerPorIdAsync(Ulid tenantId, Ulid turnoId, CancellationToken ct);

    // Turno aún operativo (Abierto o Reabierto) de una caja.
    Task<TurnoCaja> ObtenerOperativoPorCajaAsync(Ulid tenantId, Ulid cajaId, CancellationToken ct);

    Task<int> ContarTurnosDelDiaAsync(Ulid tenantId, Ulid cajaId, DateTimeOffset dia, CancellationToken ct);

    Task<TurnoCaja> ObtenerUltimoCerradoPorCajaAsync(Ulid tenantId, Ulid cajaId, CancellationToken ct);

    Task AgregarAsync(TurnoCaja turno, CancellationToken ct);
    Task GuardarCambiosAsync(CancellationToken ct);

    /// <summary>
    /// Returns TurnoResumenDto summaries rather than TurnoCaja aggregates.
    /// </summary>
    Task<IReadOnlyList<TurnoResumenDto>> ListarAsync(Ulid tenantId, Ulid sucursalId, FiltroListadoTurnos filtro, CancellationToken ct);
}
