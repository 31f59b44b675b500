/*
 * Opens a cash-register shift. It checks the CAJA.ABRIR_TURNO permission through GuardiaCaja and
 * refuses if the register already has an operational shift. It then builds a day-scoped title,
 * reads the latest exchange rate and the last closed shift's carry-over funds, and asks
 * TurnoCaja.Abrir to create the shift. The shift is added and saved only when the domain accepts
 * it; each earlier failure returns a failed Result without writing anything.
 */
using System.Globalization;
using ByteAether.Ulid;
using Evdero.Caja.Application.Servicios;
using Evdero.Caja.Domain;
using Evdero.Caja.Domain.Repositorios;
using Evdero.SharedKernel;

namespace Evdero.Caja.Application.Features.AbrirTurno;

/// <summary>
/// Handler — abre el turno de caja del día con los fondos iniciales en ambas
/// divisas. Valida permiso y que la caja no tenga un turno ya abierto; la
/// numeración del turno del día la calcula la cantidad de turnos del día.
/// </summary>
public sealed class AbrirTurnoHandler
{
    private readonly GuardiaCaja _guardia;
    private readonly ITurnoCajaRepository _turnos;
    private readonly ITipoCambioRepository _tiposCambio;
    private readonly TimeProvider _reloj;

    public AbrirTurnoHandler(
        GuardiaCaja guardia,
        ITurnoCajaRepository turnos,
        ITipoCambioRepository tiposCambio,
        TimeProvider reloj)
    {
        _guardia = guardia;
        _turnos = turnos;
        _tiposCambio = tiposCambio;
        _reloj = reloj;
    }

    public async Task<Result<Ulid>> Handle(AbrirTurnoCommand comando, CancellationToken ct)
    {
        var autorizado = await _guardia.AutorizarAsync("CAJA.ABRIR_TURNO", ct);
        if (autorizado.EsFallido)
        {
            return Result.Fallido<Ulid>(autorizado.Error!);
        }

        var operador = autorizado.Valor!;

        var turnoActivo = await _turnos.ObtenerOperativoPorCajaAsync(
            operador.TenantId, comando.CajaId, ct);
        if (turnoActivo is not null)
        {
            return Result.Fallido<Ulid>(
                "CAJA.TURNO_YA_ABIERTO",
                "La caja ya tiene un turno abierto: cerrarlo antes de abrir otro.");
        }

        var ahora = _reloj.GetUtcNow();
        var turnosDelDia = await _turnos.ContarTurnosDelDiaAsync(
            operador.TenantId, comando.CajaId, ahora, ct);
        // The number counts this register's shifts for the current day, so with two shifts already
        // that day the new one is number 3, written as 03 in the title.
        var numeroTurno = turnosDelDia + 1;

        // Invariant culture keeps the date digits independent of the server's locale, and the date
        // comes from the UTC clock.
        var tituloTurno = string.Create(
            CultureInfo.InvariantCulture,
            $"{comando.CajaId}-{ahora:yyyyMMdd}-{numeroTurno:D2}");

        var tipoCambio = await _tiposCambio.ObtenerUltimoAsync(ct);
        // With no exchange rate stored, the opening rate falls back to zero instead of failing.
        var tipoCambioApertura = tipoCambio?.Venta ?? 0m;
        // When the register has no closed shift, both inherited funds reach Abrir as null.
        var fondoHeredadoCrc = await _turnos.ObtenerUltimoCerradoPorCajaAsync(
            operador.TenantId, comando.CajaId, ct);

        var resultado = TurnoCaja.Abrir(
            tituloTurno,
            operador.TenantId,
            operador.SucursalId,
            comando.CajaId,
            comando.FondoInicialCrc,
            comando.FondoInicialUsd,
            tipoCambioApertura,
            operador.UsuarioId,
            ahora,
            fondoHeredadoCrc?.FondoSiguienteTurnoCrc,
            fondoHeredadoCrc?.FondoSiguienteTurnoUsd);

        if (resultado.EsFallido)
        {
            return Result.Fallido<Ulid>(resultado.Error!);
        }

        await _turnos.AgregarAsync(resultado.Valor!, ct);
        await _turnos.GuardarCambiosAsync(ct);

        return Result.Exitoso(resultado.Valor!.Id);
    }
}
