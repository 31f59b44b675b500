/*
 * Declares reading a shift's MovimientoCaja entries and adding new ones, with every lookup scoped
 * by tenant and shift id.
 */
namespace Evdero.Caja.Domain.Repositorios;

using ByteAether.Ulid;

public interface IMovimientoCajaRepository
{
    Task<IReadOnlyList<MovimientoCaja>> ObtenerPorTurnoAsync(Ulid tenantId, Ulid turnoCajaId, CancellationToken ct);

    Task AgregarAsync(MovimientoCaja movimiento, CancellationToken ct);

    // Persiste cambios del aggregate.
    Task GuardarCambiosAsync(CancellationToken ct);
}
