/*
 * Turns a completed charge into Service 10% liabilities. It loads the shift, then stops with a
 * successful zero when liabilities already exist for the account or when there is nothing to
 * split. Otherwise it divides the service total between a cash bucket and a card bucket in
 * proportion to each payment's share of the amount collected. It adds one liability per bucket
 * with a positive amount, with a due date taken from tenant and branch configuration. Everything
 * is saved with one call at the end, and the result is how many liabilities were added.
 */
using Evdero.Caja.Application.Configuracion;
using Evdero.Caja.Domain;
using Evdero.Caja.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Configuracion;

namespace Evdero.Caja.Application.Features.RegistrarCobro;

/// <summary>
/// Idempotente por CuentaId: si ya hay pasivos registrados para la cuenta,
/// no duplica. Los pasivos del cobro se guardan juntos al final.
/// </summary>
public sealed class RegistrarCobroHandler
{
    private readonly ITurnoCajaRepository _turnos;
    private readonly IPasivoServicio10Repository _pasivos;
    private readonly IProveedorConfiguracion  _configuracion;

    public RegistrarCobroHandler(ITurnoCajaRepository turnos,
                                 IPasivoServicio10Repository pasivos,
                                 IProveedorConfiguracion configuracion)
    {
        _turnos        = turnos;
        _pasivos       = pasivos;
        _configuracion = configuracion;
    }

    public async Task<Result<int>> Handle(RegistrarCobroCommand comando, CancellationToken ct)
    {
        var turno = await _turnos.ObtenerPorIdAsync(comando.TenantId, comando.TurnoCajaId, ct);
        if (turno is null)
            return Result.Fallido<int>("CAJA.TURNO_NO_ENCONTRADO", "El turno del cobro no existe.");

        // 1) Idempotencia: ya se registraron los pasivos de esta cuenta.
        if (await _pasivos.ExistePorCuentaAsync(comando.TenantId, comando.CuentaId, ct))
            return Result.Exitoso(0);

        // A non-positive service total or an empty payment list counts as success with zero, the
        // same result as the idempotent skip.
        if (comando.TotalServicio10.Monto <= 0m || comando.Pagos.Count == 0)
            return Result.Exitoso(0);

        var totalCobrado = comando.Pagos.Sum(p => p.MontoEquivalente.Monto);
        // This guard also keeps the division by totalCobrado below from dividing by zero.
        if (totalCobrado <= 0m)
            return Result.Exitoso(0);

        var config = _configuracion.Obtener<ConfiguracionCaja>(
            new ContextoConfiguracion(comando.TenantId, comando.SucursalId));

        // 2) Distribuye el Servicio 10% según el mix del cobro (efectivo/tarjeta).
        var porBolsa = new Dictionary<BolsaServicio10, decimal>();
        foreach (var pago in comando.Pagos)
        {
            // Every payment method other than cash is put in the card bucket.
            var bolsa = pago.Medio == MedioPagoCaja.Efectivo
                ? BolsaServicio10.Efectivo
                : BolsaServicio10.Tarjeta;
            // Example: payments of 60 cash and 40 card with a service total of 10 give weights 0.6
            // and 0.4, so 6 goes to cash and 4 to card.
            var peso = pago.MontoEquivalente.Monto / totalCobrado;
            porBolsa[bolsa] = porBolsa.GetValueOrDefault(bolsa)
                              + comando.TotalServicio10.Monto * peso;
        }

        // 3) Un pasivo por bolsa (máximo dos).
        var registrados = 0;
        foreach (var (bolsa, monto) in porBolsa)
        {
            if (monto <= 0m) continue;

            // Cash liabilities fall due a number of days after the charge date, and card
            // liabilities a number of months after it.
            var vencimiento = bolsa == BolsaServicio10.Efectivo
                ? comando.FechaCobro.AddDays(config.DiasLiquidacionServicio10Efectivo)
                : comando.FechaCobro.AddMonths(config.MesesLiquidacionServicio10Tarjeta);

            var creacion = PasivoServicio10.Crear(
                comando.TenantId, comando.SucursalId, comando.TurnoCajaId,
                comando.CuentaId, bolsa, new Dinero(monto, comando.TotalServicio10.Moneda),
                comando.FechaCobro, vencimiento);

            // On a failed creation the handler returns before GuardarCambiosAsync is reached.
            if (creacion.EsFallido)
                return Result.Fallido<int>(creacion.Error);

            await _pasivos.AgregarAsync(creacion.Valor, ct);
            registrados++;
        }

        // The save still runs when no bucket had a positive amount and nothing was added.
        await _pasivos.GuardarCambiosAsync(ct);
        return Result.Exitoso(registrados);
    }
}
