/*
 * Reads and writes TurnoCaja rows through the Turnos set of CajaDbContext. Every query filters by
 * tenantId. Single-turn lookups either load the TotalesPorMedio collection or, for the last closed
 * turn, skip it. ListarAsync projects straight to TurnoResumenDto. AgregarAsync only stages an
 * insert in the context, so nothing is written until GuardarCambiosAsync runs on the same
 * instance.
 */
using Evdero.Caja.Domain;
using Evdero.Caja.Domain.Repositorios;
using Microsoft.EntityFrameworkCore;

namespace Evdero.Caja.Infrastructure.Persistencia.Repositorios;

public sealed class TurnoCajaRepository(CajaDbContext db) : ITurnoCajaRepository
{
    public Task<TurnoCaja?> ObtenerPorIdAsync(Ulid tenantId, Ulid turnoId, CancellationToken ct)
        => db.Turnos
            .Include(t => t.TotalesPorMedio)
            .FirstOrDefaultAsync(t => t.TenantId == tenantId && t.Id == turnoId, ct);

    /// <summary>
    /// Matches either of two states with no ordering, so if more than one row qualifies, which one
    /// comes back is left to the database.
    /// </summary>
    public Task<TurnoCaja?> ObtenerOperativoPorCajaAsync(Ulid tenantId, Ulid cajaId, CancellationToken ct)
        => db.Turnos
            .Include(t => t.TotalesPorMedio)
            .FirstOrDefaultAsync(t => t.TenantId == tenantId && t.CajaId == cajaId
                && (t.Estado == EstadoTurno.Abierto || t.Estado == EstadoTurno.Reabierto), ct);

    // El día es el día UTC de la fecha dada, el mismo con que se arma el número del turno.
    public Task<int> ContarTurnosDelDiaAsync(Ulid tenantId, Ulid cajaId, DateTimeOffset dia, CancellationToken ct)
    {
        // Truncates to the UTC day, so a time of 20:00 at offset -06:00 becomes 02:00 UTC on the
        // next day, and that next UTC day is the one counted.
        var desde = new DateTimeOffset(dia.UtcDateTime.Date, TimeSpan.Zero);
        // The window is half-open: a turn opened exactly at the next UTC midnight belongs to the
        // following day.
        var hasta = desde.AddDays(1);
        return db.Turnos.CountAsync(t => t.TenantId == tenantId && t.CajaId == cajaId
            && t.FechaApertura >= desde && t.FechaApertura < hasta, ct);
    }

    /// <summary>
    /// This lookup does not load TotalesPorMedio. Rows with the same FechaCierre have no
    /// tie-breaker.
    /// </summary>
    public Task<TurnoCaja?> ObtenerUltimoCerradoPorCajaAsync(Ulid tenantId, Ulid cajaId, CancellationToken ct)
        => db.Turnos
            .Where(t => t.TenantId == tenantId && t.CajaId == cajaId && t.Estado == EstadoTurno.Cerrado)
            .OrderByDescending(t => t.FechaCierre)
            .FirstOrDefaultAsync(ct);

    /// <summary>
    /// Add only marks the entity for insertion in the change tracker, so the task is already
    /// complete.
    /// </summary>
    public Task AgregarAsync(TurnoCaja turno, CancellationToken ct)
    {
        db.Turnos.Add(turno);
        return Task.CompletedTask;
    }

    public Task GuardarCambiosAsync(CancellationToken ct)
        => db.SaveChangesAsync(ct);

    public async Task<IReadOnlyList<TurnoResumenDto>> ListarAsync(
        Ulid tenantId, Ulid sucursalId, FiltroListadoTurnos filtro, CancellationToken ct)
    {
        var consulta = db.Turnos.Where(t => t.TenantId == tenantId && t.SucursalId == sucursalId);
        // Both bounds are inclusive, unlike the half-open day window in ContarTurnosDelDiaAsync.
        if (filtro.Desde is { } desde)
            consulta = consulta.Where(t => t.FechaApertura >= desde);
        if (filtro.Hasta is { } hasta)
            consulta = consulta.Where(t => t.FechaApertura <= hasta);

        // Ordering before Take keeps the newest Limite turns. The Select runs in the query, so no
        // Include is needed and no entities are tracked.
        return await consulta
            .OrderByDescending(t => t.FechaApertura)
            .Take(filtro.Limite)
            .Select(t => new TurnoResumenDto(t.Id, t.NumeroTurno, t.CajaId, t.Estado, t.FechaApertura, t.FechaCierre,
                t.FondoInicialCrc, t.FondoInicialUsd, t.FondoTeoricoEsperadoCrc, t.FondoTeoricoEsperadoUsd, t.ConformeApertura, t.DiferenciaCrc, t.DiferenciaUsd))
            .ToListAsync(ct);
    }
}
