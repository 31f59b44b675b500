/*
 * Reads and stages tenant-scoped outgoing notifications through EF Core. Callers can look them up
 * by ComprobanteId, queue new ones, and pick a batch to send. AgregarAsync only stages an entity,
 * and nothing is written until GuardarCambiosAsync runs. A send batch takes pending rows first,
 * oldest CreadoEn first, then tops up with error rows whose exponential backoff has elapsed.
 */
using Evdero.Notificaciones.Domain;
using Evdero.Notificaciones.Domain.Repositorios;
using Evdero.Notificaciones.Infrastructure;
using Microsoft.EntityFrameworkCore;
using ByteAether.Ulid;

namespace Evdero.Notificaciones.Infrastructure.Persistencia.Repositorios;

public sealed class NotificacionSalienteRepository : INotificacionSalienteRepository
{
    private NotificacionesDbContext _db;

    /// <summary>
    /// Only this many error rows, least recently updated first, are loaded per call, so newer error
    /// rows are not considered in that call.
    /// </summary>
    private const int TopeCandidatosEnError = 500;

    public NotificacionSalienteRepository(NotificacionesDbContext db)
    {
        _db = db;
    }

    public Task<bool> ExistePorComprobanteIdAsync(
        Ulid tenantId,
        Ulid comprobanteId,
        CancellationToken ct)
        => _db.NotificacionesSalientes
            .AnyAsync(n => n.TenantId == tenantId && n.ComprobanteId == comprobanteId, ct);

    public Task<NotificacionSaliente?> ObtenerPorComprobanteIdAsync(
        Ulid tenantId,
        Ulid comprobanteId,
        CancellationToken ct)
        => _db.NotificacionesSalientes
            .FirstOrDefaultAsync(n => n.TenantId == tenantId && n.ComprobanteId == comprobanteId, ct);

    public Task AgregarAsync(NotificacionSaliente notificacion, CancellationToken ct)
    {
        _db.NotificacionesSalientes.Add(notificacion);
        return Task.CompletedTask;
    }

    public Task GuardarCambiosAsync(CancellationToken ct)
        => _db.SaveChangesAsync(ct);

    public async Task<IReadOnlyList<NotificacionSaliente>> ListarPendientesDeEnvioAsync(
        Ulid tenantId,
        DateTimeOffset ahora,
        TimeSpan backoffBase,
        TimeSpan backoffMaximo,
        int limite,
        CancellationToken ct)
    {
        var pendientes = await _db.NotificacionesSalientes
            .Where(n => n.TenantId == tenantId && n.Estado == EstadoNotificacion.Pendiente)
            .OrderBy(n => n.CreadoEn)
            .Take(limite)
            .ToListAsync(ct);

        // A full batch of pending rows skips the error query entirely.
        if (pendientes.Count >= limite)
        {
            return pendientes;
        }

        var candidatosEnError = await _db.NotificacionesSalientes
            .Where(n => n.TenantId == tenantId && n.Estado == EstadoNotificacion.EnError)
            .OrderBy(n => n.ActualizadoEn)
            .Take(TopeCandidatosEnError)
            .ToListAsync(ct);

        // The backoff check runs in memory on the loaded rows, and only enough rows to fill the
        // remaining room are taken.
        var elegiblesEnError = candidatosEnError
            .Where(n => n.ActualizadoEn + CalcularEspera(n.IntentosEnvio, backoffBase, backoffMaximo) <= ahora)
            .Take(limite - pendientes.Count);

        return [.. pendientes, .. elegiblesEnError];
    }

    private static TimeSpan CalcularEspera(int intentosEnvio, TimeSpan backoffBase, TimeSpan backoffMaximo)
    {
        // A row with zero attempts is eligible immediately.
        if (intentosEnvio <= 0)
        {
            return TimeSpan.Zero;
        }

        // The wait doubles with each attempt up to the maximum. For example, with base 10s and max
        // 300s, 3 attempts gives 40s and 6 attempts gives 320s, capped to 300s.
        return TimeSpan.FromSeconds(
            Math.Min(backoffBase.TotalSeconds * Math.Pow(2, intentosEnvio - 1), backoffMaximo.TotalSeconds));
    }
}
