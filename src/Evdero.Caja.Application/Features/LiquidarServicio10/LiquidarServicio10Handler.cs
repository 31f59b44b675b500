using Evdero.Caja.Application.Servicios;
using Evdero.Caja.Domain;
using Evdero.Caja.Domain.Repositorios;
using Evdero.SharedKernel;

namespace Evdero.Caja.Application.Features.LiquidarServicio10;

/// <summary>
/// Liquida los Pasivos de Servicio 10% Devengados de una bolsa dentro de un
/// turno de caja. Cada pasivo pasa de Devengado a Liquidado y deja trazado al
/// usuario y el momento.
/// </summary>
public sealed class LiquidarServicio10Handler
{
    private readonly GuardiaCaja _guardia;
    private readonly IPasivoServicio10Repository _pasivos;
    private readonly TimeProvider _reloj;

    public LiquidarServicio10Handler(GuardiaCaja guardia,
        IPasivoServicio10Repository pasivos, TimeProvider reloj)
    {
        _guardia = guardia; _pasivos = pasivos; _reloj = reloj;
    }

    public async Task<Result<ResumenLiquidacion>> Handle(
        LiquidarServicio10Command comando, CancellationToken ct)
    {
        var acceso = await _guardia.AutorizarAsync("CAJA.LIQUIDAR_SERVICIO10", ct);
        if (acceso.EsFallido) return Result.Fallido<ResumenLiquidacion>(acceso.Error);

        var operador = acceso.Valor;
        var ahora = _reloj.GetUtcNow();

        var liquidados = 0;
        var total = 0m;
        Moneda moneda = default;

        var pasivos =
            await _pasivos.ObtenerPorTurnoAsync(operador.TenantId, comando.TurnoCajaId, ct);

        foreach (var pasivo in pasivos)
        {
            if (pasivo.SucursalId != operador.SucursalId) return Result.Fallido<ResumenLiquidacion>(CajaErrores.RecursoAjeno);

            // Solo se liquidan los Devengados de la bolsa pedida.
            if (pasivo.Estado != EstadoPasivo10.Pendiente || pasivo.Bolsa != comando.Bolsa)
                continue;

            var liquidacion = pasivo.Liquidar(operador.UsuarioId, ahora);
            if (liquidacion.EsFallido) return Result.Fallido<ResumenLiquidacion>(liquidacion.Error);

            liquidados++;
            total += pasivo.Monto.Monto;
            moneda = pasivo.Monto.Moneda;
        }

        await _pasivos.GuardarCambiosAsync(ct);
        return Result.Exitoso(new ResumenLiquidacion(
            liquidados, new Dinero(total, moneda)));
    }
}
