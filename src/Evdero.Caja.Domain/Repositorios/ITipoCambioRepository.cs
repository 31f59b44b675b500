namespace Evdero.Caja.Domain.Repositorios;

// Scope global del agregado: sin tenantId.
public interface ITipoCambioRepository
{
    /// <summary>
    /// Latest rate only; no tenant or date filter applies.
    /// </summary>
    Task<TipoCambio> ObtenerUltimoAsync(CancellationToken ct);
    Task AgregarAsync(TipoCambio tipoCambio, CancellationToken ct);
    Task GuardarCambiosAsync(CancellationToken ct);
}
