using ByteAether.Ulid;

namespace Evdero.Facturacion.Domain.Repositorios;

/// <summary>
/// Puerto de persistencia de los comprobantes electrónicos. Evdero aporta el
/// adaptador (EF Core); el consecutivo se reserva on-demand ligado al envío a
/// firma (no en un drenaje que consume consecutivos en arranque). Siempre con
/// scope de tenant.
/// </summary>
public interface IComprobanteElectronicoRepository
{
    /// <summary>Obtiene un comprobante por su ULID (para leer su estado).</summary>
    Task<ComprobanteElectronico> ObtenerPorIdAsync(Ulid tenantId, Ulid id, CancellationToken ct);

    /// <summary>Lista los comprobantes del tenant según el filtro (lectura para el front).</summary>
    Task<IReadOnlyList<ComprobanteResumenDto>> ListarAsync(Ulid tenantId, FiltroListadoComprobantes filtro, CancellationToken ct);

    /// <summary>
    /// Devuelve el ULID del comprobante ligado a la cuenta dada, o null si no existe.
    /// </summary>
    Task<Ulid?> ObtenerIdPorCuentaAsync(Ulid tenantId, Ulid cuentaId, CancellationToken ct);

    /// <summary>
    /// ¿El número consecutivo de 20 dígitos ya está en uso en este tenant?
    /// </summary>
    Task<bool> ExisteNumeroConsecutivoAsync(Ulid tenantId, NumeroConsecutivo numeroConsecutivo, CancellationToken ct);

    /// <summary>
    /// Devuelve los ajustes (Notas de crédito o Notas de débito) que ya
    /// cubren al comprobante original indicado por su clave numérica.
    /// </summary>
    Task<AjustesDeComprobante> ObtenerAjustesAsync(Ulid tenantId, string claveNumericaOriginal, CancellationToken ct);

    /// <summary>Agrega un comprobante nuevo.</summary>
    Task AgregarAsync(ComprobanteElectronico comprobante, CancellationToken ct);

    /// <summary>Persiste los cambios del agregado.</summary>
    Task GuardarCambiosAsync(CancellationToken ct);

    /// <summary>
    /// Lista los comprobantes en estado "pendiente de firma" del tenant,
    /// hasta <paramref name="limite"/>.
    /// </summary>
    Task<IReadOnlyList<ComprobanteElectronico>> ListarPendientesDeFirmaAsync(Ulid tenantId, int limite, CancellationToken ct);

    /// <summary>
    /// Lista los comprobantes en estado "pendiente de envío" (ya firmados) del tenant
    /// que están listos para el worker de envío a Hacienda, considerando un backoff
    /// entre <paramref name="backoffBase"/> y <paramref name="backoffMaximo"/> respecto de
    /// <paramref name="ahora"/>, hasta <paramref name="limite"/>.
    /// </summary>
    Task<IReadOnlyList<ComprobanteElectronico>> ListarPendientesDeEnvioAsync(
        Ulid tenantId,
        DateTimeOffset ahora,
        TimeSpan backoffBase,
        TimeSpan backoffMaximo,
        int limite,
        CancellationToken ct);

    /// <summary>
    /// Lista los comprobantes que ya fueron transmitidos a Hacienda y
    /// están esperando respuesta — para el worker de consulta. Devuelve hasta
    /// <paramref name="limite"/>.
    /// </summary>
    Task<IReadOnlyList<ComprobanteElectronico>> ListarPendientesDeConsultaAsync(
        Ulid tenantId,
        int limite,
        CancellationToken ct);

    /// <summary>
    /// Comprobantes Aceptados por Hacienda a cuyo receptor todavía no se le ha
    /// notificado.
    /// </summary>
    Task<IReadOnlyList<ComprobanteElectronico>> ListarAceptadosConNotificacionPendienteAsync(
        Ulid tenantId,
        int limite,
        CancellationToken ct);

    /// <summary>
    /// Comprobantes transmitidos a Hacienda antes de <paramref name="transmitidoAntesDe"/>
    /// que siguen sin resolverse.
    /// </summary>
    Task<IReadOnlyList<ComprobanteElectronico>> ListarSinResolverConPlazoVencidoAsync(
        Ulid tenantId,
        DateTimeOffset transmitidoAntesDe,
        int limite,
        CancellationToken ct);
}
