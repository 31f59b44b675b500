/*
 * Charges an account: it checks the operator's "POS.COBRAR" permission, loads the account from the
 * operator's branch and requires an open cash shift on the operator's register. Each payment is
 * reduced to an amount in the account's currency, and their sum must reach the grand total
 * computed with the tenant and branch service percentage. Only then does the account get a
 * consecutive number and get closed, after which payments are created and added and both
 * repositories save. The returned event carries the totals, each payment with its equivalent, the
 * amount paid and its difference from the total.
 */
using Evdero.PuntoDeVenta.Application.Configuracion;
using Evdero.PuntoDeVenta.Application.Puertos;
using Evdero.PuntoDeVenta.Application.Servicios;
using Evdero.PuntoDeVenta.Domain;
using Evdero.PuntoDeVenta.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Configuracion;

namespace Evdero.PuntoDeVenta.Application.Features.CobrarCuenta;

/// <summary>
/// Cierra una cuenta mediante sus pagos.
/// </summary>
/// <remarks>
/// El cobro valida la cobertura del total, persiste la venta y sus pagos y devuelve el evento
/// de dominio con los datos del cobro.
///
/// Un pago puede llegar en otra moneda. <see cref="Pago"/> conserva ambos montos; este proceso
/// exige que un pago en otra moneda traiga el equivalente ya pactado en la moneda de la cuenta.
/// </remarks>
public sealed class CobrarCuentaHandler
{
    private readonly GuardiaPos _guardia;
    private readonly BuscadorCuentas _buscador;
    private readonly ICuentaRepository _cuentas;
    private readonly IPagoRepository _pagos;
    private readonly IProveedorTurnoCaja _turnos;
    private readonly IProveedorConfiguracion _configuracion;
    private readonly TimeProvider _reloj;

    public CobrarCuentaHandler(
        GuardiaPos guardia,
        BuscadorCuentas buscador,
        ICuentaRepository cuentas,
        IPagoRepository pagos,
        IProveedorTurnoCaja turnos,
        IProveedorConfiguracion configuracion,
        TimeProvider reloj)
    {
        _guardia = guardia;
        _buscador = buscador;
        _cuentas = cuentas;
        _pagos = pagos;
        _turnos = turnos;
        _configuracion = configuracion;
        _reloj = reloj;
    }

    /// <summary>
    /// The checks run in this order: permission, account, open shift, non-empty payments, currency
    /// resolution, coverage. Each one returns a failed result before anything is saved.
    /// </summary>
    public async Task<Result<CuentaCobradaEvento>> Handle(CobrarCuentaCommand comando, CancellationToken ct)
    {
        var verificacion = await _guardia.AutorizarAsync("POS.COBRAR", ct);
        if (verificacion.EsFallido)
            return Result.Fallido<CuentaCobradaEvento>(verificacion.Error);

        var operador = verificacion.Valor;

        var obtener = await _buscador.ObtenerDeSucursalAsync(operador, comando.CuentaId, ct);
        if (obtener.EsFallido)
            return Result.Fallido<CuentaCobradaEvento>(obtener.Error);

        // The shift id is needed later both to close the account and to create each payment.
        var turnoId = await _turnos.ObtenerTurnoAbiertoIdAsync(operador.TenantId, operador.CajaId, ct);
        if (turnoId is null)
            return Result.Fallido<CuentaCobradaEvento>("POS.SIN_TURNO_ABIERTO", "No hay un turno de caja abierto en esta caja.");

        if (comando.Pagos.Count == 0)
            return Result.Fallido<CuentaCobradaEvento>("POS.SIN_PAGOS", "El cobro requiere al menos un pago.");

        // Configuration is resolved per tenant and branch, so the service percentage used in the
        // totals can differ by branch.
        var config = _configuracion.Obtener<ConfiguracionPos>(new ContextoConfiguracion(operador.TenantId, operador.SucursalId));

        var totales = obtener.Valor.CalcularTotales(config.PorcentajeServicio);
        var moneda = obtener.Valor.MonedaCuenta;
        var granTotal = new Dinero(totales.GranTotal, moneda);
        var totalPagado = new Dinero(0m, moneda);

        // El monto equivalente que se persiste con cada pago. En la moneda de la cuenta se registra
        // tal cual se recibió y en otra se exige que llegue convertido.
        var pagosResueltos = new List<(PagoComando Comando, Dinero Equivalente)>(comando.Pagos.Count);
        foreach (var pago in comando.Pagos)
        {
            Dinero equivalente;
            // A payment in the account's currency counts at face value. A payment in another
            // currency counts only through an equivalent in the account's currency; otherwise the
            // whole charge fails.
            if (pago.Monto.Moneda == moneda)
            {
                equivalente = pago.Monto;
            }
            else if (pago.MontoEquivalente is { Moneda: var monedaPactada } cambio && monedaPactada == moneda)
            {
                equivalente = cambio;
            }
            else
            {
                return Result.Fallido<CuentaCobradaEvento>(
                    "POS.PAGO_SIN_EQUIVALENTE",
                    "Un pago en otra moneda requiere su monto equivalente en la moneda de la cuenta.");
            }

            // Every equivalent is in the account's currency, so the running sum stays in a single
            // currency.
            totalPagado += equivalente;
            pagosResueltos.Add((pago, equivalente));
        }

        // Only a shortfall fails; overpayment is allowed. For example, a total of 100 paid with 60
        // in the account's currency plus a foreign payment whose equivalent is 45 sums to 105 and
        // passes.
        if (totalPagado.Monto < granTotal.Monto)
            return Result.Fallido<CuentaCobradaEvento>("POS.PAGO_INSUFICIENTE", "La suma de los pagos no cubre el total de la cuenta.");

        // The consecutive is requested only after coverage holds, and it goes to both Cobrar and
        // the event.
        var consecutivo = await _cuentas.ObtenerSiguienteConsecutivoAsync(operador.TenantId, operador.SucursalId, ct);
        var ahora = _reloj.GetUtcNow();

        // The domain can still reject the closure, and at that point no payment has been created.
        var cobrar = obtener.Valor.Cobrar(turnoId.Value, consecutivo, ahora);
        if (cobrar.EsFallido)
            return Result.Fallido<CuentaCobradaEvento>(cobrar.Error);

        var pagosDelEvento = new List<PagoDelEvento>(pagosResueltos.Count);
        foreach (var (pagoComando, equivalente) in pagosResueltos)
        {
            var pago = Pago.Crear(
                operador.TenantId,
                operador.SucursalId,
                obtener.Valor.Id,
                turnoId.Value,
                pagoComando.MedioPago,
                pagoComando.Monto,
                equivalente,
                pagoComando.Referencia,
                operador.UsuarioId,
                ahora);

            // A failure here returns before either GuardarCambiosAsync call, even though earlier
            // payments were already passed to AgregarAsync.
            if (pago.EsFallido)
                return Result.Fallido<CuentaCobradaEvento>(pago.Error);

            await _pagos.AgregarAsync(pago.Valor, ct);
            pagosDelEvento.Add(new PagoDelEvento(pagoComando.MedioPago, pagoComando.Monto, equivalente));
        }

        // Account changes are saved first and payments second, in two separate calls.
        await _cuentas.GuardarCambiosAsync(ct);
        await _pagos.GuardarCambiosAsync(ct);

        // The difference is the amount paid minus the total; in the example above it is 5.
        var evento = new CuentaCobradaEvento(
            operador.TenantId,
            operador.SucursalId,
            obtener.Valor.Id,
            turnoId.Value,
            consecutivo,
            moneda,
            totales,
            pagosDelEvento,
            totalPagado,
            totalPagado - granTotal,
            ahora);

        return Result.Exitoso(evento);
    }
}
