using Evdero.PuntoDeVenta.Application.Servicios;
using Evdero.PuntoDeVenta.Domain.Repositorios;
using Evdero.SharedKernel;

namespace Evdero.PuntoDeVenta.Application.Features.EliminarCuenta;

/// <summary>
/// Elimina una cuenta: si es una cuenta padre, sus subcuentas se eliminan
/// antes. Las subcuentas se listan explícitamente y se eliminan una por una,
/// no con una supresión masiva por padre. Cada cuenta se elimina con sus
/// pagos.
/// </summary>
public sealed class EliminarCuentaHandler
{
    private readonly GuardiaPos guardia;
    private readonly BuscadorCuentas buscador;
    private readonly ICuentaRepository cuentas;
    private readonly IPagoRepository pagos;

    public EliminarCuentaHandler(
        GuardiaPos guardia, BuscadorCuentas buscador, ICuentaRepository cuentas, IPagoRepository pagos)
    {
        this.guardia = guardia;
        this.buscador = buscador;
        this.cuentas = cuentas;
        this.pagos = pagos;
    }

    public async Task<Result> Handle(EliminarCuentaCommand comando, CancellationToken ct)
    {
        // Stops before any lookup when there is no session tied to a branch.
        var operador = guardia.ExigirSesionConSucursal();
        if (operador.EsFallido)
            return Result.Fallido(operador.Error!);

        // Only accounts of the operator's branch are found, so a failure here returns before
        // anything is deleted.
        var cuenta = await buscador.ObtenerDeSucursalAsync(operador.Valor!, comando.CuentaId, ct);
        if (cuenta.EsFallido)
            return Result.Fallido(cuenta.Error!);

        // Primero cada subcuenta (con sus pagos), luego la cuenta.
        var subcuentas = await cuentas.ListarSubcuentasAsync(operador.Valor!.TenantId, cuenta.Valor!.Id, ct);
        // With no subaccounts the loop does nothing and only the account is removed.
        foreach (var subcuenta in subcuentas)
        {
            await EliminarConPagosAsync(subcuenta, ct);
        }

        await EliminarConPagosAsync(cuenta.Valor!, ct);
        // One save at the end covers every subaccount, every payment and the account.
        await cuentas.GuardarCambiosAsync(ct);
        return Result.Exitoso();
    }

    // Borra los pagos de la cuenta y luego la cuenta.
    private async Task EliminarConPagosAsync(Domain.Cuenta cuenta, CancellationToken ct)
    {
        var pagosDeCuenta = await pagos.ObtenerPorCuentaAsync(cuenta.TenantId, cuenta.Id, ct);
        // The bulk delete is called only when the account has payments.
        if (pagosDeCuenta.Count > 0)
            await pagos.EliminarVariosAsync(pagosDeCuenta, ct);

        await cuentas.EliminarAsync(cuenta, ct);
    }
}
