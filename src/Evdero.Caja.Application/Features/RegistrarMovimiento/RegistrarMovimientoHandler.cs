using ByteAether.Ulid;

using Evdero.Caja.Application.Configuracion;
using Evdero.Caja.Application.Puertos;
using Evdero.Caja.Application.Servicios;
using Evdero.Caja.Domain;
using Evdero.Caja.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Configuracion;

namespace Evdero.Caja.Application.Features.RegistrarMovimiento;

/// <summary>
/// Registra un ingreso o gasto del turno. Los montos pueden ser en colones o
/// dólares; los dólares se convierten a colones con el tipo de cambio de venta
/// vigente. Si la conversión supera el umbral de autorización, exige un
/// autorizador con permiso de supervisor.
/// </summary>
public sealed class RegistrarMovimientoHandler
{
    private readonly GuardiaCaja _guardia;
    private readonly ITurnoCajaRepository _turnos;
    private readonly IMovimientoCajaRepository _movimientos;
    private readonly ITipoCambioRepository _tiposCambio;
    private readonly IVerificadorPermisos _verificadorPermisos;
    private readonly IProveedorConfiguracion _configuracion;
    private readonly TimeProvider _reloj;

    public RegistrarMovimientoHandler(
        GuardiaCaja guardia,
        ITurnoCajaRepository turnos,
        IMovimientoCajaRepository movimientos,
        ITipoCambioRepository tiposCambio,
        IVerificadorPermisos verificadorPermisos,
        IProveedorConfiguracion configuracion,
        TimeProvider reloj)
    {
        _guardia = guardia;
        _turnos = turnos;
        _movimientos = movimientos;
        _tiposCambio = tiposCambio;
        _verificadorPermisos = verificadorPermisos;
        _configuracion = configuracion;
        _reloj = reloj;
    }

    public async Task<Result<Ulid>> Handle(RegistrarMovimientoCommand comando, CancellationToken ct)
    {
        // Permission is checked before any shift is read, so a caller without it learns nothing
        // about shifts.
        var autorizacion = await _guardia.AutorizarAsync("CAJA.REGISTRAR_MOVIMIENTO", ct);
        if (autorizacion.EsFallido)
            return Result.Fallido<Ulid>(autorizacion.Error!);

        var operador = autorizacion.Valor!;

        var turno = await _turnos.ObtenerPorIdAsync(operador.TenantId, comando.TurnoCajaId, ct);
        // A shift from another branch fails with the same code as a missing one, so the caller
        // cannot tell the two cases apart.
        if (turno is null || turno.SucursalId != operador.SucursalId)
            return Result.Fallido<Ulid>("CAJA.TURNO_NO_ENCONTRADO", "El turno no existe en esta sucursal.");

        if (!turno.EstaOperativo)
            return Result.Fallido<Ulid>("CAJA.TURNO_YA_CERRADO", "El turno está cerrado: no admite movimientos.");

        var configuracion = _configuracion.Obtener<ConfiguracionCaja>(
            new ContextoConfiguracion(operador.TenantId, operador.SucursalId));

        // The threshold is read per tenant and branch, so the same amount may need authorization
        // in one branch and not in another.
        if (await SuperaUmbralAsync(comando.Monto, configuracion.UmbralAutorizacionMovimiento, ct))
        {
            // Only a separate authorizer counts here; the operator's own permissions never replace
            // it.
            if (comando.UsuarioAutorizaId is null)
            {
                return Result.Fallido<Ulid>(
                    "CAJA.REQUIERE_AUTORIZACION",
                    "El movimiento supera el umbral: requiere autorización de un supervisor.");
            }

            var autoriza = await _verificadorPermisos.TienePermisoAsync(
                comando.UsuarioAutorizaId.Value, "CAJA.AUTORIZAR_MOVIMIENTO", ct);

            if (!autoriza)
                return Result.Fallido<Ulid>("CAJA.AUTORIZADOR_SIN_PERMISO", "Quien autoriza no tiene el permiso CAJA.AUTORIZAR_MOVIMIENTO.");
        }

        // The timestamp comes from the injected clock in UTC, so tests can pin it.
        var movimiento = MovimientoCaja.Crear(
            operador.TenantId,
            operador.SucursalId,
            turno.Id,
            comando.Tipo,
            comando.Monto,
            comando.Motivo,
            operador.UsuarioId,
            comando.UsuarioAutorizaId,
            comando.ComprobanteGastoPath,
            _reloj.GetUtcNow());

        if (movimiento.EsFallido)
            return Result.Fallido<Ulid>(movimiento.Error!);

        // Nothing is persisted unless every check above and the domain validation succeed.
        await _movimientos.AgregarAsync(movimiento.Valor!, ct);
        await _movimientos.GuardarCambiosAsync(ct);

        return Result.Exitoso(movimiento.Valor!.Id);
    }

    // El umbral y el monto pueden estar en distintas monedas: los dólares se
    // llevan a colones con el tipo de cambio de venta vigente.
    private async Task<bool> SuperaUmbralAsync(Dinero monto, Dinero umbral, CancellationToken ct)
    {
        if (monto.Moneda == umbral.Moneda)
            return monto.Monto > umbral.Monto;

        var tipoCambio = await _tiposCambio.ObtenerUltimoAsync(ct);

        // Sin tipo de cambio no se puede convertir: por seguridad se exige autorización.
        if (tipoCambio is null)
            return true;

        // Example: 500 at a selling rate of 520 gives 260 000, which exceeds a threshold of 250
        // 000 and so requires authorization.
        return monto.Monto * tipoCambio.Venta > umbral.Monto;
    }
}
