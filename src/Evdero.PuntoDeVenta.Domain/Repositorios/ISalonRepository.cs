/*
 * Declares async persistence for the salon catalog of service areas and tables: single lookups
 * take tenant and item identifiers, listings take tenant and branch, and saving is a separate call
 * from adding.
 */
using ByteAether.Ulid;

namespace Evdero.PuntoDeVenta.Domain.Repositorios;

/// <summary>
/// Contrato de persistencia para el catalogo del salon (areas y mesas).
/// </summary>
public interface ISalonRepository
{
    /// <summary>
    /// Both single lookups return nullable results, so callers must handle a missing item.
    /// </summary>
    Task<AreaServicio?> ObtenerAreaAsync(Ulid tenantId, Ulid areaId, CancellationToken ct);
    Task<Mesa?> ObtenerMesaAsync(Ulid tenantId, Ulid mesaId, CancellationToken ct);
    Task<IReadOnlyList<AreaServicio>> ListarAreasAsync(Ulid tenantId, Ulid sucursalId, CancellationToken ct);
    Task<IReadOnlyList<Mesa>> ListarMesasAsync(Ulid tenantId, Ulid sucursalId, CancellationToken ct);
    Task AgregarAreaAsync(AreaServicio area, CancellationToken ct);
    Task AgregarMesaAsync(Mesa mesa, CancellationToken ct);
    Task GuardarCambiosAsync(CancellationToken ct);
}
