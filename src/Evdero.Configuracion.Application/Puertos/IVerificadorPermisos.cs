using ByteAether.Ulid;

namespace Evdero.Configuracion.Application.Puertos;

/// <summary>
/// Puerto de la verificación de permisos hacia el bounded context de Seguridad.
/// </summary>
public interface IVerificadorPermisos
{
    /// <summary>Indica si el usuario tiene el permiso indicado sin constreñimiento de sucursal.</summary>
    Task<bool> TienePermisoAsync(Ulid usuarioId, string codigoPermiso, CancellationToken ct);

    /// <summary>Indica si el usuario tiene el permiso indicado en la sucursal <paramref name="sucursalId"/>.</summary>
    Task<bool> TienePermisoEnSucursalAsync(Ulid usuarioId, string codigoPermiso, Ulid sucursalId, CancellationToken ct);
}
