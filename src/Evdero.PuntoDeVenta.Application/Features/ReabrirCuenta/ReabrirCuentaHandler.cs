using Evdero.PuntoDeVenta.Application.Servicios;
using Evdero.PuntoDeVenta.Domain;
using Evdero.PuntoDeVenta.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.PuntoDeVenta.Application.Puertos;

namespace Evdero.PuntoDeVenta.Application.Features.ReabrirCuenta;

/// <summary>Handler de <see cref="ReabrirCuentaCommand"/>: autoriza y valida que la cuenta sea de mi sucursal y esté <c>Pagada</c>. Además, el turno de caja en el que se cobró debe ser el turno abierto actual. Reabre la cuenta con <see cref="Cuenta.Reabrir"/>, anula sus pagos registrados y acumula el total anulado. Persiste cuentas y pagos y devuelve el evento de reapertura con el turno anterior y el consecutivo interno que tenía la cuenta.</summary>
public sealed class ReabrirCuentaHandler
{
    private readonly GuardiaPos _guardia;
    private readonly BuscadorCuentas _buscador;
    private readonly ICuentaRepository _cuentas;
    private readonly IPagoRepository _pagos;
    private readonly IProveedorTurnoCaja _turnos;
    private readonly TimeProvider _reloj;

    public ReabrirCuentaHandler(GuardiaPos guardia, BuscadorCuentas buscador, ICuentaRepository cuentas, IPagoRepository pagos, IProveedorTurnoCaja turnos, TimeProvider reloj)
    {
        _guardia = guardia;
        _buscador = buscador;
        _cuentas = cuentas;
        _pagos = pagos;
        _turnos = turnos;
        _reloj = reloj;
    }

    public async Task<Result<CuentaReabiertaEvento>> Handle(ReabrirCuentaCommand comando, CancellationToken ct)
    {
        var autorizacion = await _guardia.AutorizarAsync("POS.REABRIR_CUENTA", ct);
        if (autorizacion.EsFallido) return Result.Fallido<CuentaReabiertaEvento>(autorizacion.Error);
        var operador = autorizacion.Valor;

        var cuentaResult = await _buscador.ObtenerDeSucursalAsync(operador, comando.CuentaId, ct);
        if (cuentaResult.EsFallido) return Result.Fallido<CuentaReabiertaEvento>(cuentaResult.Error);

        var cuenta = cuentaResult.Valor;
        // Only an account in the Cerrada state can be reopened; any other state is refused.
        if (cuenta.Estado != EstadoCuenta.Cerrada)
            return Result.Fallido<CuentaReabiertaEvento>("POS.CUENTA_NO_CERRADA", "Solo una cuenta cerrada puede reabrirse.");

        // The shift is looked up through the operator's cash register. If there is no open shift,
        // the request is refused.
        var turnoActualId = await _turnos.ObtenerTurnoAbiertoIdAsync(operador.TenantId, operador.CajaId, ct);
        if (turnoActualId is null || cuenta.TurnoCajaId != turnoActualId)
            return Result.Fallido<CuentaReabiertaEvento>(
                "POS.TURNO_DISTINTO",
                "La cuenta se cobró en un turno que ya cerró: la corrección post-cierre es del módulo Caja.");

        // After the check above, TurnoCajaId equals a non-null shift Id. Shift and consecutive
        // number are read before Reabrir, so the event carries the values from when the account
        // was charged.
        var turnoAnterior = cuenta.TurnoCajaId!.Value;
        var consecutivoQuemado = cuenta.ConsecutivoInterno;
        var reaperturaResult = cuenta.Reabrir();
        if (reaperturaResult.EsFallido) return Result.Fallido<CuentaReabiertaEvento>(reaperturaResult.Error);

        // Only Activo payments are voided and summed, so already voided payments are not counted
        // again. MontoEquivalente keeps the sum in the account's currency. For example,
        // equivalents of 3000 and 2500 give 5500, and no payments give zero.
        var pagos = await _pagos.ObtenerPorCuentaAsync(operador.TenantId, cuenta.Id, ct);
        var totalAnulado = new Dinero(0m, cuenta.MonedaCuenta);
        foreach (var pago in pagos)
        {
            if (pago.Estado == EstadoPago.Activo) { pago.Anular(); totalAnulado += pago.MontoEquivalente; }
        }

        // Two separate saves, accounts first and then payments. They are not a single unit.
        await _cuentas.GuardarCambiosAsync(ct);
        await _pagos.GuardarCambiosAsync(ct);

        // The timestamp comes from the injected TimeProvider, so tests can fix it.
        return Result.Exitoso(new CuentaReabiertaEvento(operador.TenantId, operador.SucursalId, cuenta.Id, turnoAnterior, consecutivoQuemado, totalAnulado, operador.UsuarioId, _reloj.GetUtcNow()));
    }
}
