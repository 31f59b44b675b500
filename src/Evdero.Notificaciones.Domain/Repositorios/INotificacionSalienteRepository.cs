namespace Evdero.Notificaciones.Domain.Repositorios;

/// <summary>
/// Persistencia de las notificaciones salientes de cada tenant.
/// </summary>
public interface INotificacionSalienteRepository
{
    Task<bool> ExistePorComprobanteIdAsync(Ulid tenantId, Ulid comprobanteId, CancellationToken ct);

    Task<NotificacionSaliente?> ObtenerPorComprobanteIdAsync(Ulid tenantId, Ulid comprobanteId, CancellationToken ct);

    Task AgregarAsync(NotificacionSaliente notificacion, CancellationToken ct);

    Task GuardarCambiosAsync(CancellationToken ct);

    /// <summary>
    /// Las pendientes más antiguas primero; completa el lote con las que están en error y ya cumplieron su espera
    /// (<paramref name="backoffBase"/>·2^(intentos-1), con tope <paramref name="backoffMaximo"/>).
    /// </summary>
    Task<IReadOnlyList<NotificacionSaliente>> ListarPendientesDeEnvioAsync(
        Ulid tenantId,
        DateTimeOffset ahora,
        TimeSpan backoffBase,
        TimeSpan backoffMaximo,
        int limite,
        CancellationToken ct);
}
