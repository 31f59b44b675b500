using Evdero.Caja.Application.Puertos;
using Evdero.Caja.Domain;
using Evdero.PuntoDeVenta.Domain.Repositorios;

namespace Evdero.PuntoDeVenta.Infrastructure.Adaptadores;

/// <summary>Para Caja: cuántas cuentas de la sucursal siguen abiertas (un turno no cierra con cuentas abiertas).</summary>
public sealed class CuentasAbiertasParaCaja(ICuentaRepository cuentas) : IProveedorCuentasAbiertas
{
    /// <summary>
    /// Counts the list returned by ListarAbiertasAsync, so it is zero when the sucursal has no open
    /// accounts.
    /// </summary>
    public async Task<int> ContarCuentasAbiertasAsync(Ulid tenantId, Ulid sucursalId, CancellationToken ct) =>
        (await cuentas.ListarAbiertasAsync(tenantId, sucursalId, ct)).Count;
}

/// <summary>Para Caja: los pagos activos cobrados en un turno, con su medio en formato Caja.</summary>
public sealed class PagosTurnoParaCaja(IPagoRepository pagos) : IProveedorPagosTurno
{
    /// <summary>
    /// The cast keeps the numeric value. Each MedioPago member must have the same value as its
    /// MedioPagoCaja counterpart.
    /// </summary>
    public async Task<IReadOnlyList<PagoTurnoDto>> ObtenerPagosActivosDelTurnoAsync(Ulid tenantId, Ulid turnoCajaId, CancellationToken ct) =>
        [.. (await pagos.ObtenerActivosPorTurnoAsync(tenantId, turnoCajaId, ct))
            .Select(p => new PagoTurnoDto((MedioPagoCaja)p.MedioPago, p.Monto, p.MontoEquivalente))];
}
