/*
 * Declares storage for PasivoServicio10 entries within a tenant, readable either per shift or per
 * account; ExistePorCuentaAsync answers for an account with a boolean instead of a list.
 */
namespace Evdero.Caja.Domain.Repositorios;

using ByteAether.Ulid;

public interface IPasivoServicio10Repository
{
    Task<IReadOnlyList<PasivoServicio10>> ObtenerPorTurnoAsync(Ulid tenantId, Ulid turnoCajaId, CancellationToken ct);

    Task<IReadOnlyList<PasivoServicio10>> ObtenerPorCuentaAsync(Ulid tenantId, Ulid cuentaId, CancellationToken ct);

    Task<bool> ExistePorCuentaAsync(Ulid tenantId, Ulid cuentaId, CancellationToken ct);

    Task AgregarAsync(PasivoServicio10 pasivo, CancellationToken ct);
    Task GuardarCambiosAsync(CancellationToken ct);
}
