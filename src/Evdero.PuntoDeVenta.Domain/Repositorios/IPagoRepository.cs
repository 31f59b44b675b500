using ByteAether.Ulid;

namespace Evdero.PuntoDeVenta.Domain.Repositorios;

/// <summary>
/// Contrato de persistencia para los pagos registrados sobre una cuenta.
/// </summary>
public interface IPagoRepository
{
    Task<IReadOnlyList<Pago>> ObtenerPorCuentaAsync(Ulid tenantId, Ulid cuentaId, CancellationToken ct);
    /// <summary>
    /// Only the active payments of one shift. This matches the (TenantId, TurnoCajaId, Estado)
    /// index in PagoConfiguration.
    /// </summary>
    Task<IReadOnlyList<Pago>> ObtenerActivosPorTurnoAsync(Ulid tenantId, Ulid turnoCajaId, CancellationToken ct);
    Task AgregarAsync(Pago pago, CancellationToken ct);
    Task EliminarVariosAsync(IEnumerable<Pago> pagos, CancellationToken ct);
    Task GuardarCambiosAsync(CancellationToken ct);
}
