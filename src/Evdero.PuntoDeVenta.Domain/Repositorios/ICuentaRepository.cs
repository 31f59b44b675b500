/*
 * Declares async persistence for accounts (Cuenta): every lookup, listing and check takes the
 * tenant identifier first, while adding and removing take the Cuenta itself and saving is a
 * separate call taking only a cancellation token.
 */
using ByteAether.Ulid;

namespace Evdero.PuntoDeVenta.Domain.Repositorios;

/// <summary>
/// Contrato de persistencia para Cuenta, subcuenta, cliente y consecutivo.
/// </summary>
public interface ICuentaRepository
{
    /// <summary>
    /// The result is nullable, so callers must handle a missing account.
    /// </summary>
    Task<Cuenta?> ObtenerConLineasAsync(Ulid tenantId, Ulid cuentaId, CancellationToken ct);
    Task<bool> TieneSubcuentasAbiertasAsync(Ulid tenantId, Ulid cuentaId, CancellationToken ct);
    Task<IReadOnlyList<Cuenta>> ListarSubcuentasAsync(Ulid tenantId, Ulid cuentaPadreId, CancellationToken ct);
    Task<IReadOnlyList<Cuenta>> ListarAbiertasAsync(Ulid tenantId, Ulid sucursalId, CancellationToken ct);
    Task<IReadOnlyList<Cuenta>> ListarCerradasConLineasPorClienteAsync(Ulid tenantId, Ulid clienteId, CancellationToken ct);
    Task<bool> ExisteCuentaAbiertaParaMesaAsync(Ulid tenantId, Ulid mesaId, CancellationToken ct);
    /// <summary>
    /// Scoped by tenant and branch, and returned as a 64-bit long.
    /// </summary>
    Task<long> ObtenerSiguienteConsecutivoAsync(Ulid tenantId, Ulid sucursalId, CancellationToken ct);
    Task AgregarAsync(Cuenta cuenta, CancellationToken ct);
    Task EliminarAsync(Cuenta cuenta, CancellationToken ct);
    Task GuardarCambiosAsync(CancellationToken ct);
}
