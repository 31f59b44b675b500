/*
 * Declares lookup and insert of ArqueoCaja records by tenant and shift, with saving exposed as a
 * separate call.
 */
namespace Evdero.Caja.Domain.Repositorios;

using ByteAether.Ulid;

public interface IArqueoCajaRepository
{
    Task<IReadOnlyList<ArqueoCaja>> ObtenerPorTurnoAsync(Ulid tenantId, Ulid turnoCajaId, CancellationToken ct);
    Task AgregarAsync(ArqueoCaja arqueo, CancellationToken ct);

    // Persiste cambios del aggregate.
    Task GuardarCambiosAsync(CancellationToken ct);
}
