using ByteAether.Ulid;

namespace Evdero.Caja.Application.Puertos;

/// <summary>
/// Expone los pagos activos del turno solicitado en formato Caja. El arqueo
/// solo consume el puerto, nunca la entidad <c>Pago</c> ni sus repositorios
/// internos.
/// </summary>
public interface IProveedorPagosTurno
{
    /// <summary>
    /// Only active payments are returned. An empty list means the turno has none.
    /// </summary>
    Task<IReadOnlyList<PagoTurnoDto>> ObtenerPagosActivosDelTurnoAsync(
        Ulid tenantId,
        Ulid turnoCajaId,
        CancellationToken ct);
}
