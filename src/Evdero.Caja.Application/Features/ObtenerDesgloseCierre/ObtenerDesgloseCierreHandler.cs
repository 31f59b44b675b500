/*
 * Builds the closing breakdown of one cash shift. After authorization it loads the shift and
 * rejects one that is missing or belongs to another branch. It then gathers that shift's active
 * payments, Servicio10 liabilities and cash movements, and asks ServicioEfectivoEsperado for the
 * expected cash. Each source is reduced to totals by the private helpers or inline LINQ and packed
 * into a single DesgloseCierreDto. Every later lookup uses the operator's tenant and the shift's
 * Id, so the branch check on the shift scopes the rest.
 */
using Evdero.Caja.Domain;
using Evdero.Caja.Domain.Repositorios;
using Evdero.Caja.Application.Puertos;
using Evdero.Caja.Application.Servicios;
using Evdero.SharedKernel;

namespace Evdero.Caja.Application.Features.ObtenerDesgloseCierre;

public sealed class ObtenerDesgloseCierreHandler
{
    private readonly GuardiaCaja _guardia;
    private readonly ITurnoCajaRepository _turnos;
    private readonly IProveedorPagosTurno _pagos;
    private readonly IMovimientoCajaRepository _movimientos;
    private readonly IPasivoServicio10Repository _pasivos;
    private readonly ServicioEfectivoEsperado _esperado;
    private readonly IVerificadorPermisos _permisos;

    public ObtenerDesgloseCierreHandler(
        GuardiaCaja guardia,
        ITurnoCajaRepository turnos,
        IProveedorPagosTurno pagos,
        IMovimientoCajaRepository movimientos,
        IPasivoServicio10Repository pasivos,
        ServicioEfectivoEsperado esperado,
        IVerificadorPermisos permisos)
    {
        _guardia = guardia;
        _turnos = turnos;
        _pagos = pagos;
        _movimientos = movimientos;
        _pasivos = pasivos;
        _esperado = esperado;
        _permisos = permisos;
    }

    public async Task<Result<DesgloseCierreDto>> Handle(ObtenerDesgloseCierreQuery consulta, CancellationToken ct)
    {
        var operador = await _guardia.AutorizarAsync("CAJA.VER_ESPERADO", ct);
        if (operador.EsFallido) return Result.Fallido<DesgloseCierreDto>(operador.Error);
        var tieneMontos = await _permisos.TienePermisoAsync(operador.Valor.UsuarioId, "CAJA.VER_ESPERADO", ct);

        var tenantId = operador.Valor.TenantId;
        var sucursalId = operador.Valor.SucursalId;

        // The lookup is by tenant and id only, so branch ownership is checked on the next lines. A
        // shift from another branch of the same tenant yields RecursoAjeno rather than not-found.
        var turno = await _turnos.ObtenerPorIdAsync(tenantId, consulta.TurnoCajaId, ct);
        if (turno is null) return Result.Fallido<DesgloseCierreDto>(CajaErrores.TurnoNoEncontrado);
        if (turno.SucursalId != sucursalId) return Result.Fallido<DesgloseCierreDto>(CajaErrores.RecursoAjeno);

        var pagosTurno = await _pagos.ObtenerPagosActivosDelTurnoAsync(tenantId, turno.Id, ct);

        // Builds one row per payment method, ordered by method key, and each row sums
        // MontoEquivalente amounts as colones. For example, two payments of 1000 and 500 by the
        // same method give a single 1500 CRC row, and a method with no payments gets no row.
        var ventasPorMedio = pagosTurno
            .GroupBy(p => p.Medio)
            .OrderBy(g => g.Key)
            .Select(g => new VentaPorMedioDto(g.Key, Dinero.Crc(g.Sum(p => p.MontoEquivalente.Monto))))
            .ToList();

        var pasivosDelTurno = await _pasivos.ObtenerPorTurnoAsync(tenantId, turno.Id, ct);
        // Only Pendiente liabilities count, and the bank figure is drawn from the Tarjeta bag.
        var pendienteServicio10Efectivo = SumarPendiente(pasivosDelTurno, BolsaServicio10.Efectivo);
        var pendienteServicio10Banco = SumarPendiente(pasivosDelTurno, BolsaServicio10.Tarjeta);

        var movimientosDelTurno = await _movimientos.ObtenerPorTurnoAsync(tenantId, turno.Id, ct);
        var (extraccionesCrc, extraccionesUsd) = SumarMovimientos(movimientosDelTurno, esEntrada: false);
        var (aportesCrc, aportesUsd) = SumarMovimientos(movimientosDelTurno, esEntrada: true);

        var efectivoEsperado = await _esperado.CalcularAsync(tenantId, turno, ct);

        // Sums every active payment regardless of method, so it matches the total of the
        // ventasPorMedio rows, and no payments gives 0 CRC.
        var totalCobrado = Dinero.Crc(pagosTurno.Sum(p => p.MontoEquivalente.Monto));

        var dto = new DesgloseCierreDto(
            turno.Id,
            turno.FondoInicialCrc.Moneda,
            totalCobrado,
            ventasPorMedio,
            pendienteServicio10Efectivo,
            pendienteServicio10Banco,
            extraccionesCrc,
            extraccionesUsd,
            aportesCrc,
            aportesUsd,
            turno.FondoInicialCrc,
            efectivoEsperado,
            tieneMontos);

        return Result.Exitoso(dto);
    }

    /// <summary>
    /// Filters by bag and Pendiente state, then sums the Monto amounts as colones, so an empty
    /// match gives 0.
    /// </summary>
    private static Dinero SumarPendiente(IReadOnlyList<PasivoServicio10> pasivosDelTurno, BolsaServicio10 bolsa)
    {
        return Dinero.Crc(pasivosDelTurno
            .Where(p => p.Bolsa == bolsa && p.Estado == EstadoPasivo10.Pendiente)
            .ToList()
            .Sum(p => p.Monto.Monto));
    }

    /// <summary>
    /// Splits movements of one direction by currency, with CRC going to the first total and every
    /// other currency to the second. For example, entries of 1000 CRC and 20 USD plus a 500 CRC
    /// exit give (1000 CRC, 20 USD) when esEntrada is true.
    /// </summary>
    private static (Dinero Crc, Dinero Usd) SumarMovimientos(IReadOnlyList<MovimientoCaja> movimientosDelTurno, bool esEntrada)
    {
        decimal crc = 0, usd = 0;
        foreach (var mov in movimientosDelTurno.Where(m => m.EsEntrada == esEntrada))
        {
            if (mov.Monto.Moneda == Moneda.CRC) crc += mov.Monto.Monto;
            else usd += mov.Monto.Monto;
        }
        return (Dinero.Crc(crc), Dinero.Usd(usd));
    }
}
