/*
 * Declares async access to ValorConfiguracion records scoped by tenant Ulid: a single lookup, a
 * batch lookup over definition ids, adding, removing and saving.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using ByteAether.Ulid;

namespace Evdero.Configuracion.Domain.Repositorios;

public interface IValorConfiguracionRepository
{
    /// <summary>
    /// The sucursalId is a nullable Ulid, so a caller can pass null instead of a sucursal alongside
    /// the tenant and definition ids.
    /// </summary>
    Task<ValorConfiguracion> ObtenerAsync(
        Ulid tenantId,
        Ulid definicionOpcionId,
        Ulid? sucursalId,
        CancellationToken ct);

    Task<IReadOnlyList<ValorConfiguracion>> ObtenerPorDefinicionesAsync(
        Ulid tenantId,
        IReadOnlyCollection<Ulid> definicionOpcionIds,
        CancellationToken ct);

    Task AgregarAsync(ValorConfiguracion valor, CancellationToken ct);

    Task EliminarAsync(ValorConfiguracion valor, CancellationToken ct);

    Task GuardarCambiosAsync(CancellationToken ct);
}
