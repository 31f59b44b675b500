/*
 * Changes an account's alias and saves it. The guard requires a session with a branch, the finder
 * loads the account for that operator, the account entity applies the alias, and changes are saved
 * last. Any failed step returns its error at once, before the save.
 */
using Evdero.PuntoDeVenta.Application.Servicios;
using Evdero.PuntoDeVenta.Domain.Repositorios;
using Evdero.SharedKernel;

namespace Evdero.PuntoDeVenta.Application.Features.EstablecerAliasCuenta;

/// <summary>
/// Edita el alias de una cuenta sin tocar su total ni sus renglones.
/// </summary>
public sealed class EstablecerAliasCuentaHandler
{
    private readonly GuardiaPos guardia;
    private readonly BuscadorCuentas buscador;
    private readonly ICuentaRepository cuentas;

    public EstablecerAliasCuentaHandler(GuardiaPos guardia, BuscadorCuentas buscador, ICuentaRepository cuentas)
    {
        this.guardia = guardia;
        this.buscador = buscador;
        this.cuentas = cuentas;
    }

    public async Task<Result> Handle(EstablecerAliasCuentaCommand comando, CancellationToken ct)
    {
        var operador = guardia.ExigirSesionConSucursal();
        if (operador.EsFallido)
            return Result.Fallido(operador.Error!);

        var cuenta = await buscador.ObtenerDeSucursalAsync(operador.Valor!, comando.CuentaId, ct);
        if (cuenta.EsFallido)
            return Result.Fallido(cuenta.Error!);

        // The entity's own failure result is passed back unchanged, so the caller sees why the
        // alias was rejected and nothing is saved.
        var resultado = cuenta.Valor!.EstablecerAlias(comando.Alias);
        if (resultado.EsFallido)
            return resultado;

        await cuentas.GuardarCambiosAsync(ct);
        return Result.Exitoso();
    }
}
