using Evdero.Caja.Application.Configuracion;
using Evdero.Caja.Application.Puertos;
using Evdero.Caja.Application.Servicios;
using Evdero.Caja.Domain;
using Evdero.Caja.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Configuracion;

namespace Evdero.Caja.Application.Features.CerrarTurno;

/// <summary>
/// Cierra el turno de caja: reconcilia el efectivo físico contra el
/// <see cref="ServicioEfectivoEsperado">efectivo esperado</see>, consolida los pagos por medio,
/// registra el arqueo (ciego o con esperado visible, según la configuración) con quién autoriza,
/// cierra el turno y expone los saldos abiertos del Pasivo de Servicio 10 del turno.
/// </summary>
public sealed class CerrarTurnoHandler
{
    private readonly GuardiaCaja _guardia;
    private readonly ITurnoCajaRepository _turnos;
    private readonly IArqueoCajaRepository _arqueos;
    private readonly IPasivoServicio10Repository _pasivos;
    private readonly ServicioEfectivoEsperado _servicioEsperado;
    private readonly IProveedorPagosTurno _pagosTurno;
    private readonly IProveedorCuentasAbiertas _cuentasAbiertasProveedor;
    private readonly IVerificadorPermisos _verificadorPermisos;
    private readonly IProveedorConfiguracion _configuracion;
    private readonly TimeProvider _reloj;

    public CerrarTurnoHandler(
        GuardiaCaja guardia,
        ITurnoCajaRepository turnos,
        IArqueoCajaRepository arqueos,
        IPasivoServicio10Repository pasivos,
        ServicioEfectivoEsperado servicioEsperado,
        IProveedorPagosTurno pagosTurno,
        IProveedorCuentasAbiertas cuentasAbiertasProveedor,
        IVerificadorPermisos verificadorPermisos,
        IProveedorConfiguracion configuracion,
        TimeProvider reloj)
    {
        _guardia = guardia;
        _turnos = turnos;
        _arqueos = arqueos;
        _pasivos = pasivos;
        _servicioEsperado = servicioEsperado;
        _pagosTurno = pagosTurno;
        _cuentasAbiertasProveedor = cuentasAbiertasProveedor;
        _verificadorPermisos = verificadorPermisos;
        _configuracion = configuracion;
        _reloj = reloj;
    }

    public async Task<Result<TurnoCerradoEvento>> Handle(CerrarTurnoCommand comando, CancellationToken ct)
    {
        // La guardia de caja autoriza al operador para cerrar el turno.
        Result<OperadorCaja> operador = await _guardia.AutorizarAsync("CAJA.CERRAR_TURNO", ct);
        if (operador.EsFallido)
        {
            return Result.Fallido<TurnoCerradoEvento>(operador.Error);
        }

        TurnoCaja? turno = await _turnos.ObtenerPorIdAsync(operador.Valor.TenantId, comando.TurnoCajaId, ct);
        if (turno is null || turno.SucursalId != operador.Valor.SucursalId)
        {
            return Result.Fallido<TurnoCerradoEvento>(
                "CAJA.TURNO_NO_ENCONTRADO", "El turno no existe en esta sucursal.");
        }

        if (!turno.EstaOperativo)
        {
            return Result.Fallido<TurnoCerradoEvento>(
                "CAJA.TURNO_YA_CERRADO", "El turno ya está cerrado.");
        }

        // No se cierra el turno con cuentas abiertas: el cajero decide facturar o anular
        // cada una antes de cerrar, de modo que ningún cobro quede suspendido en la nada.
        int cuentasAbiertas = await _cuentasAbiertasProveedor.ContarCuentasAbiertasAsync(
            operador.Valor.TenantId, operador.Valor.SucursalId, ct);
        if (cuentasAbiertas > 0)
        {
            return Result.Fallido<TurnoCerradoEvento>(
                "CAJA.CUENTAS_ABIERTAS_PENDIENTES",
                $"Hay {cuentasAbiertas} cuenta(s) abierta(s) en la sucursal: " +
                "factúralas o anúlalas antes de cerrar el turno.");
        }

        (Dinero esperadoCrc, Dinero esperadoUsd) = await _servicioEsperado.CalcularAsync(turno, ct);

        decimal diferenciaCrc = comando.EfectivoContadoCrc.Monto - esperadoCrc.Monto;
        decimal diferenciaUsd = comando.EfectivoContadoUsd.Monto - esperadoUsd.Monto;

        // La configuración de caja se lee por el proveedor de configuración. La diferencia en USD
        // se convierte al tipo de cambio de apertura solo para juzgarla contra el umbral único.
        ConfiguracionCaja configuracionCaja = _configuracion.Obtener<ConfiguracionCaja>(
            new ContextoConfiguracion(operador.Valor.TenantId, operador.Valor.SucursalId));

        bool requiereAutorizacion =
            Math.Abs(diferenciaCrc) > configuracionCaja.UmbralDiferenciaArqueo.Monto ||
            (turno.TipoCambioApertura > 0m
                ? Math.Abs(diferenciaUsd) * turno.TipoCambioApertura
                    > configuracionCaja.UmbralDiferenciaArqueo.Monto
                : diferenciaUsd != 0m); // Sin tipo de cambio, cualquier diferencia en USD
                                        // requiere autorización.

        if (requiereAutorizacion)
        {
            if (comando.UsuarioAutorizaId is null)
            {
                return Result.Fallido<TurnoCerradoEvento>(
                    "CAJA.REQUIERE_AUTORIZACION",
                    "La diferencia del arqueo supera el umbral: requiere autorización de un supervisor.");
            }

            if (!await _verificadorPermisos.TienePermisoAsync(comando.UsuarioAutorizaId.Value, "CAJA.AUTORIZAR_MOVIMIENTO", ct))
            {
                return Result.Fallido<TurnoCerradoEvento>(
                    "CAJA.AUTORIZADOR_SIN_PERMISO", "Quien autoriza no tiene el permiso CAJA.AUTORIZAR_MOVIMIENTO.");
            }
        }

        DateTimeOffset ahora = _reloj.GetUtcNow();

        Result<ArqueoCaja> arqueo = ArqueoCaja.Crear(
            operador.Valor.TenantId,
            operador.Valor.SucursalId,
            turno.Id,
            configuracionCaja.ArqueoCiego ? ModoConteo.Ciego : ModoConteo.Abierto,
            comando.EfectivoContadoCrc,
            comando.EfectivoContadoUsd,
            esperadoCrc,
            esperadoUsd,
            [.. (comando.Denominaciones ?? []).Select(d => (d.Moneda, d.Valor, d.Cantidad))],
            operador.Valor.UsuarioId,
            comando.UsuarioAutorizaId,
            ahora);

        if (arqueo.EsFallido)
        {
            return Result.Fallido<TurnoCerradoEvento>(arqueo.Error);
        }

        IReadOnlyList<PagoTurnoDto> pagos = await _pagosTurno.ObtenerPagosActivosDelTurnoAsync(
            operador.Valor.TenantId, turno.Id, ct);

        // Consolida los pagos activos del turno por medio de pago.
        IEnumerable<IGrouping<MedioPagoCaja, PagoTurnoDto>> arqueoPorMedio = pagos.GroupBy(p => p.Medio);
        List<(int medioPago, Dinero total)> totalesPorMedioPago = arqueoPorMedio
            .Select(g => ((int)g.Key, new Dinero(g.Sum(p => p.MontoEquivalente.Monto), g.First().MontoEquivalente.Moneda)))
            .ToList();

        // Fondo que el cajero reserva para arrancar el turno siguiente (opcional;
        // si no lo indica, queda en cero).
        Dinero fondoSiguienteCrc = comando.FondoSiguienteTurnoCrc ?? Dinero.Crc(0m);
        Dinero fondoSiguienteUsd = comando.FondoSiguienteTurnoUsd ?? Dinero.Usd(0m);

        Result cierre = turno.Cerrar(
            comando.EfectivoContadoCrc, comando.EfectivoContadoUsd, esperadoCrc, esperadoUsd,
            totalesPorMedioPago, operador.Valor.UsuarioId, ahora,
            fondoSiguienteCrc, fondoSiguienteUsd);
        if (cierre.EsFallido)
        {
            return Result.Fallido<TurnoCerradoEvento>(cierre.Error);
        }

        // Se persisten el arqueo y el cierre del turno.
        await _arqueos.AgregarAsync(arqueo.Valor, ct);
        await _arqueos.GuardarCambiosAsync(ct);

        await _turnos.GuardarCambiosAsync(ct);

        // Saldos abiertos de las dos bolsas del turno, expuestos para el reporte de cierre.
        IReadOnlyList<PasivoServicio10> pasivosTurno = await _pasivos.ObtenerPorTurnoAsync(
            operador.Valor.TenantId, turno.Id, ct);
        IEnumerable<PasivoServicio10> saldosFondo = pasivosTurno
            .Where(p => p.Estado is EstadoPasivo10.Pendiente && p.Bolsa is BolsaServicio10.Efectivo);
        IEnumerable<PasivoServicio10> saldosReserva = pasivosTurno
            .Where(p => p.Estado is EstadoPasivo10.Pendiente && p.Bolsa is BolsaServicio10.Tarjeta);
        Moneda monedaTurno = turno.FondoInicialCrc.Moneda;
        decimal saldoFondo = saldosFondo.Sum(p => p.Monto.Monto);
        decimal saldoReserva = saldosReserva.Sum(p => p.Monto.Monto);

        return Result.Exitoso(new TurnoCerradoEvento(
            operador.Valor.TenantId,
            operador.Valor.SucursalId,
            turno.Id,
            turno.NumeroTurno,
            comando.EfectivoContadoCrc,
            comando.EfectivoContadoUsd,
            esperadoCrc,
            esperadoUsd,
            turno.DiferenciaCrc!.Value,
            turno.DiferenciaUsd!.Value,
            totalesPorMedioPago,
            new Dinero(saldoFondo, monedaTurno),
            new Dinero(saldoReserva, monedaTurno),
            ahora));
    }
}
