/*
 * Four adjustment commands share one pipeline. Each Handle overload builds a lambda over the
 * loaded account and passes it to Ejecutar. Ejecutar authorizes with the single permission
 * POS.APLICAR_DESCUENTO, loads the account through the operator's branch, runs the lambda, and
 * saves only if the lambda succeeded. Line-level commands wrap their operation in EnLinea, which
 * adds the open-account check and the line lookup. Global commands call the aggregate directly and
 * leave any state rules to it.
 */
using ByteAether.Ulid;
using Evdero.PuntoDeVenta.Application.Servicios;
using Evdero.PuntoDeVenta.Domain;
using Evdero.PuntoDeVenta.Domain.Repositorios;
using Evdero.SharedKernel;

namespace Evdero.PuntoDeVenta.Application.Features.AplicarAjustes;

/// <summary>
/// Handler de los cuatro ajustes de cuenta (global o por línea): descuento y servicio 10%.
/// Autoriza con PIN (un cajero mover el descuento no debe ser
/// indetectable), aplica la operación del agregado y guarda.
/// </summary>
public sealed class AplicarAjustesHandler
{
    private readonly GuardiaPos guardia;
    private readonly BuscadorCuentas buscador;
    private readonly ICuentaRepository cuentas;

    public AplicarAjustesHandler(GuardiaPos guardia, BuscadorCuentas buscador, ICuentaRepository cuentas)
    {
        this.guardia = guardia;
        this.buscador = buscador;
        this.cuentas = cuentas;
    }

    public Task<Result> Handle(AplicarDescuentoGlobalCommand comando, CancellationToken ct) =>
        Ejecutar(comando.CuentaId, cuenta => cuenta.DefinirDescuentoGlobal(comando.Porcentaje, comando.Monto), ct);

    public Task<Result> Handle(AplicarDescuentoLineaCommand comando, CancellationToken ct) =>
        Ejecutar(
            comando.CuentaId,
            cuenta => EnLinea(cuenta, comando.LineaId, linea => linea.DefinirDescuento(comando.Porcentaje, comando.Monto)),
            ct);

    public Task<Result> Handle(AplicarServicioGlobalCommand comando, CancellationToken ct) =>
        Ejecutar(comando.CuentaId, cuenta => cuenta.DefinirServicioGlobal(comando.AplicaServicio), ct);

    public Task<Result> Handle(AplicarServicioLineaCommand comando, CancellationToken ct) =>
        Ejecutar(
            comando.CuentaId,
            cuenta => EnLinea(cuenta, comando.LineaId, linea => linea.DefinirServicio(comando.AplicaServicio)),
            ct);

    /// <summary>
    /// The account must be open before the line is resolved, so a missing line on a closed account
    /// reports the closed state. After that, the line's own rules decide the result.
    /// </summary>
    private static Result EnLinea(Cuenta cuenta, Ulid lineaId, Func<LineaCuenta, Result> operacion)
    {
        var aptitud = cuenta.ExigirAbierta();
        if (aptitud.EsFallido)
            return aptitud;
        var linea = cuenta.ObtenerLinea(lineaId);
        if (linea.EsFallido)
            return Result.Fallido(linea.Error);
        return operacion(linea.Valor);
    }

    private async Task<Result> Ejecutar(
        Ulid cuentaId,
        Func<Cuenta, Result> operacion,
        CancellationToken ct)
    {
        // Service-charge commands are gated by this same permission code, because all four
        // overloads go through this path.
        var autorizado = await guardia.AutorizarAsync("POS.APLICAR_DESCUENTO", ct);
        if (autorizado.EsFallido)
            return Result.Fallido(autorizado.Error);
        // Mismo patrón que Anular/Agregar: la cuenta se lee por la sucursal del operador.
        var cuenta = await buscador.ObtenerDeSucursalAsync(autorizado.Valor, cuentaId, ct);
        if (cuenta.EsFallido)
            return Result.Fallido(cuenta.Error);
        // The operation changes the aggregate in memory. On failure it returns before
        // GuardarCambiosAsync, so this handler does not save.
        var aplicado = operacion(cuenta.Valor);
        if (aplicado.EsFallido)
            return aplicado;
        await cuentas.GuardarCambiosAsync(ct);
        return Result.Exitoso();
    }
}
