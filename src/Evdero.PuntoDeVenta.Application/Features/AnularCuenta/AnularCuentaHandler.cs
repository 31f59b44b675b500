using Evdero.PuntoDeVenta.Application.Servicios;
using Evdero.PuntoDeVenta.Domain.Repositorios;
using Evdero.SharedKernel;


namespace Evdero.PuntoDeVenta.Application.Features.AnularCuenta;

/// <summary>
/// Handler de anulación de cuenta: autorización por PIN, lectura de la cuenta
/// propia del operador (SAST borde-de-confianza), delegación al agregado.
/// Las subcuentas permanecen abiertas.
/// </summary>
public sealed class AnularCuentaHandler
{
    private readonly GuardiaPos guardia;
    private readonly BuscadorCuentas buscador;
    private readonly ICuentaRepository cuentas;

    public AnularCuentaHandler(GuardiaPos guardia, BuscadorCuentas buscador, ICuentaRepository cuentas)
    {
        this.guardia = guardia;
        this.buscador = buscador;
        this.cuentas = cuentas;
    }

    public async Task<Result> Handle(AnularCuentaCommand comando, CancellationToken ct)
    {
        var autorizado = await guardia.AutorizarAsync("POS.ANULAR_CUENTA", ct);
        if (autorizado.EsFallido)
            return Result.Fallido(autorizado.Error);

        // Reading the account through the operator's branch rejects another branch's account
        // before any state is checked.
        var cuenta = await buscador.ObtenerDeSucursalAsync(autorizado.Valor, comando.CuentaId, ct);
        if (cuenta.EsFallido)
            return Result.Fallido(cuenta.Error);

        // Cierre para cobro directo: la madre no se anula mientras una subcuenta siga abierta.
        if (await cuentas.TieneSubcuentasAbiertasAsync(autorizado.Valor.TenantId, cuenta.Valor.Id, ct))
            return Result.Fallido("POS.SUBCUENTAS_ABIERTAS",
                "La cuenta tiene subcuentas abiertas: resolverlas antes de anular la madre.");

        // This runs only after the subaccount check, so the aggregate isn't touched when that
        // check fails. A failure from Anular is returned as is, without saving.
        var anulada = cuenta.Valor.Anular();
        if (anulada.EsFallido)
            return anulada;

        // Saved only after authorization, branch, subaccount and aggregate checks have all passed.
        await cuentas.GuardarCambiosAsync(ct);
        return Result.Exitoso();
    }
}
