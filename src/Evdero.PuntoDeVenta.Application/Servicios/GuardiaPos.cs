/*
 * Turns the current session into an OperadorPos and can also check a permission.
 * ExigirSesionConSucursal fails with POS.SIN_SESION or POS.SIN_SUCURSAL. AutorizarAsync calls it
 * first and queries IVerificadorPermisos only for a complete session. Handlers such as
 * AbrirCuentaHandler then take the tenant, branch and user from the operator that comes back.
 */
using Evdero.PuntoDeVenta.Application.Puertos;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Sesion;

namespace Evdero.PuntoDeVenta.Application.Servicios;

/// <summary>
/// Borde de confianza de los handlers del POS: exige una sesión con sucursal y, para las operaciones
/// autorizadas, que el usuario tenga el permiso <c>POS.*</c>.
/// </summary>
public sealed class GuardiaPos
{
    private readonly IContextoSesion _sesion;
    private readonly IVerificadorPermisos _permisos;

    public GuardiaPos(IContextoSesion sesion, IVerificadorPermisos permisos)
    {
        _sesion = sesion;
        _permisos = permisos;
    }

    public Result<OperadorPos> ExigirSesionConSucursal()
    {
        // Session flag, user and tenant must all be present; a missing one counts as no session
        // and is reported before the branch is checked.
        if (!_sesion.HaySesionActiva || _sesion.UsuarioId is not { } usuarioId || _sesion.TenantId is not { } tenantId)
            return Result.Fallido<OperadorPos>("POS.SIN_SESION", "Inicie sesión para usar el punto de venta.");

        if (_sesion.SucursalId is not { } sucursalId)
            return Result.Fallido<OperadorPos>("POS.SIN_SUCURSAL", "Seleccione una sucursal para usar el punto de venta.");

        // CajaId passes through as is and may be null; no cash register is required at this point.
        return Result.Exitoso(new OperadorPos(tenantId, sucursalId, usuarioId, _sesion.CajaId));
    }

    public async Task<Result<OperadorPos>> AutorizarAsync(string codigoPermiso, CancellationToken ct)
    {
        var operador = ExigirSesionConSucursal();
        if (operador.EsFallido)
            return operador;

        // A refused permission returns POS.PERMISO_DENEGADO with the requested code in the
        // message.
        if (!await _permisos.TienePermisoAsync(operador.Valor!.UsuarioId, codigoPermiso, ct))
            return Result.Fallido<OperadorPos>("POS.PERMISO_DENEGADO", $"No tiene el permiso {codigoPermiso}.");

        return operador;
    }
}
