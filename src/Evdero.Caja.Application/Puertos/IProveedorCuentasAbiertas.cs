using ByteAether.Ulid;

namespace Evdero.Caja.Application.Puertos;

/// <summary>
/// Informa la cantidad de cuentas de la sucursal que aún están abiertas.
/// </summary>
public interface IProveedorCuentasAbiertas
{
    /// <summary>
    /// The count is per tenant and branch. Zero means none are open.
    /// </summary>
    Task<int> ContarCuentasAbiertasAsync(
        Ulid tenantId,
        Ulid sucursalId,
        CancellationToken ct);
}
