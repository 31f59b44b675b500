using Evdero.Caja.Application.Puertos;
using Evdero.Caja.Domain;
using Evdero.Caja.Domain.Repositorios;
using Evdero.SharedKernel;

namespace Evdero.Caja.Application.Servicios;

/// <summary>Efectivo que debería haber en la caja, por moneda.</summary>
public sealed record EfectivoEsperado(Dinero Crc, Dinero Usd);

/// <summary>
/// Calcula el efectivo esperado de un turno, por moneda: el fondo inicial, más los pagos activos en
/// efectivo del turno (en su moneda original), más las entradas manuales, menos las demás salidas de
/// efectivo (salidas, depósitos, propinas, traslados de fondo).
/// </summary>
public sealed class ServicioEfectivoEsperado
{
    private readonly IProveedorPagosTurno _pagos;
    private readonly IMovimientoCajaRepository _movimientos;

    public ServicioEfectivoEsperado(IProveedorPagosTurno pagos, IMovimientoCajaRepository movimientos)
    {
        _pagos = pagos;
        _movimientos = movimientos;
    }

    /// <summary>
    /// Uses the shift's own tenant.
    /// </summary>
    public Task<EfectivoEsperado> CalcularAsync(TurnoCaja turno, CancellationToken ct)
        => CalcularAsync(turno.TenantId, turno, ct);

    public async Task<EfectivoEsperado> CalcularAsync(Ulid tenantId, TurnoCaja turno, CancellationToken ct)
    {
        var crc = turno.FondoInicialCrc.Monto;
        var usd = turno.FondoInicialUsd.Monto;

        var pagos = await _pagos.ObtenerPagosActivosDelTurnoAsync(tenantId, turno.Id, ct);
        // Only cash payments count, and they use Monto in its original currency, not the
        // equivalent. A dollar cash payment raises usd, not crc.
        foreach (var pago in pagos.Where(p => p.Medio == MedioPagoCaja.Efectivo))
        {
            if (pago.Monto.Moneda == Moneda.CRC) crc += pago.Monto.Monto;
            else usd += pago.Monto.Monto;
        }

        var movimientos = await _movimientos.ObtenerPorTurnoAsync(tenantId, turno.Id, ct);
        // Every movement that is not Entrada subtracts. Example: fund ₡50 000 + cash sales ₡20 000
        // − one ₡5 000 outflow = ₡65 000.
        foreach (var movimiento in movimientos)
        {
            var monto = movimiento.EsEntrada ? movimiento.Monto.Monto : -movimiento.Monto.Monto;
            // A currency other than CRC is counted as USD.
            if (movimiento.Monto.Moneda == Moneda.CRC) crc += monto;
            else usd += monto;
        }

        return new EfectivoEsperado(Dinero.Crc(crc), Dinero.Usd(usd));
    }
}
