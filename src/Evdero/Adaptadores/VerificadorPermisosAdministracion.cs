using Evdero.Administracion.Application.Servicios;
using Evdero.Administracion.Domain.Repositorios;
using Evdero.SharedKernel.Sesion;

namespace Evdero.Adaptadores;

/// <summary>
/// Los puertos <c>IVerificadorPermisos</c> de los otros modulos, respondidos por la autorizacion de Administracion:
/// el usuario se busca en el tenant de la sesion; sin sesion no hay permiso. Cada modulo agrega su interfaz a la
/// lista de esta clase.
/// </summary>
public sealed class VerificadorPermisosAdministracion(
    ServicioAutorizacion autorizacion, IUsuarioRepository usuarios, IContextoSesion sesion)
    : Configuracion.Application.Puertos.IVerificadorPermisos
    , Crm.Application.Puertos.IVerificadorPermisos
    , Inventario.Application.Puertos.IVerificadorPermisos
    , Caja.Application.Puertos.IVerificadorPermisos
    , PuntoDeVenta.Application.Puertos.IVerificadorPermisos
{
    public async Task<bool> TienePermisoAsync(Ulid usuarioId, string codigoPermiso, CancellationToken ct) =>
        sesion.TenantId is { } tenantId
        && await usuarios.ObtenerPorIdAsync(tenantId, usuarioId, ct) is { } usuario
        && await autorizacion.TienePermisoAsync(usuario, codigoPermiso, ct);

    public async Task<bool> TienePermisoEnSucursalAsync(Ulid usuarioId, string codigoPermiso, Ulid sucursalId, CancellationToken ct) =>
        sesion.TenantId is { } tenantId
        && await usuarios.ObtenerPorIdAsync(tenantId, usuarioId, ct) is { } usuario
        && await autorizacion.TienePermisoEnSucursalAsync(usuario, codigoPermiso, sucursalId, ct);
}
