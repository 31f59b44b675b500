/*
 * Voids one line of an account in a fixed sequence: the PIN guard authorizes the operator, the
 * branch-scoped finder loads the account with that operator's identity, the account must still be
 * open, and then the line is looked up and voided. Each step returns its own failure unchanged, so
 * the repository saves only when every check passes.
 */
using Evdero.PuntoDeVenta.Application.Servicios;
using Evdero.PuntoDeVenta.Domain.Repositorios;
using Evdero.SharedKernel;

namespace Evdero.PuntoDeVenta.Application.Features.AnularLinea;

/// <summary>
/// Anula una línea de una cuenta abierta: autorización por PIN (POS.ANULAR_ITEM),
/// cuenta propia del operador (Privacidad/SAST 2026-06-17), línea del agregado
/// (regla de negocio, no sintáctica). Idempotente.
/// </summary>
public sealed class AnularLineaHandler
{
    private readonly GuardiaPos guardia;
    private readonly BuscadorCuentas buscador;
    private readonly ICuentaRepository cuentas;

    public AnularLineaHandler(GuardiaPos guardia, BuscadorCuentas buscador, ICuentaRepository cuentas)
    {
        this.guardia = guardia;
        this.buscador = buscador;
        this.cuentas = cuentas;
    }

    public async Task<Result> Handle(AnularLineaCommand comando, CancellationToken ct)
    {
        var autorizado = await guardia.AutorizarAsync("POS.ANULAR_ITEM", ct);
        if (autorizado.EsFallido)
            return Result.Fallido(autorizado.Error);

        var cuenta = await buscador.ObtenerDeSucursalAsync(autorizado.Valor, comando.CuentaId, ct);
        if (cuenta.EsFallido)
            return Result.Fallido(cuenta.Error);

        // This runs before the line lookup, so a closed or voided account rejects the request even
        // when the line id is valid.
        var abierta = cuenta.Valor.ExigirAbierta();
        if (abierta.EsFallido)
            return abierta;

        var linea = cuenta.Valor.ObtenerLinea(comando.LineaId);
        if (linea.EsFallido)
            return Result.Fallido(linea.Error);

        var anulada = linea.Valor.Anular();
        if (anulada.EsFallido)
            return anulada;

        await cuentas.GuardarCambiosAsync(ct);
        return Result.Exitoso();
    }
}
