using Evdero.Caja.Application.Puertos;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Sesion;

namespace Evdero.Caja.Application.Servicios;

/// <summary>
/// Quién opera la caja: el usuario de la sesión, su empresa, su sucursal y la caja seleccionada (vacía si
/// aún no seleccionó una).
/// </summary>
public sealed record OperadorCaja(Ulid TenantId, Ulid SucursalId, Ulid CajaId, Ulid UsuarioId);

/// <summary>
/// Puerta de entrada de los casos de uso de Caja: exige una sesión con sucursal y, según el caso, el
/// permiso funcional del usuario.
/// </summary>
public sealed class GuardiaCaja
{
    private readonly IContextoSesion _sesion;
    private readonly IVerificadorPermisos _permisos;

    public GuardiaCaja(IContextoSesion sesion, IVerificadorPermisos permisos)
    {
        _sesion = sesion;
        _permisos = permisos;
    }

    /// <summary>Exige la sesión con sucursal y que el usuario tenga <paramref name="codigoPermiso"/>.</summary>
    public async Task<Result<OperadorCaja>> AutorizarAsync(string codigoPermiso, CancellationToken ct)
    {
        // The session and branch are checked before the permission, so a missing session reports
        // CAJA.SIN_SESION rather than a denied permission.
        var operador = Operador();
        if (operador.EsFallido)
            return operador;

        // Valor is set here because Operador() succeeded.
        if (!await _permisos.TienePermisoAsync(operador.Valor!.UsuarioId, codigoPermiso, ct))
            return Result.Fallido<OperadorCaja>("CAJA.PERMISO_DENEGADO", $"El usuario no tiene el permiso {codigoPermiso}.");

        return operador;
    }

    /// <summary>Exige una sesión con sucursal y caja seleccionadas, sin revisar permisos.</summary>
    public Result<OperadorCaja> ExigirSesionConSucursal()
    {
        var operador = Operador();
        if (operador.EsFallido)
            return operador;

        // Only this path requires a selected till. AutorizarAsync lets a session without one
        // through, with CajaId left as the default Ulid.
        return _sesion.CajaId is null
            ? Result.Fallido<OperadorCaja>("CAJA.SIN_CAJA", "La sesión no tiene una caja seleccionada.")
            : operador;
    }

    private Result<OperadorCaja> Operador()
    {
        // All three session values are checked first, so UsuarioId and TenantId can be unwrapped
        // below.
        if (!_sesion.HaySesionActiva || _sesion.UsuarioId is null || _sesion.TenantId is null)
            return Result.Fallido<OperadorCaja>("CAJA.SIN_SESION", "No hay una sesión activa.");

        if (_sesion.SucursalId is null)
            return Result.Fallido<OperadorCaja>("CAJA.SIN_SUCURSAL", "La sesión no tiene una sucursal seleccionada.");

        return Result.Exitoso(new OperadorCaja(
            _sesion.TenantId.Value, _sesion.SucursalId.Value, _sesion.CajaId ?? default, _sesion.UsuarioId.Value));
    }
}
