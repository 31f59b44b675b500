using ByteAether.Ulid;

namespace Evdero.Inventario.Application.Puertos;

/// <summary>
/// Puerto hacia el sistema de roles que indica si un usuario posee un permiso.
/// </summary>
public interface IVerificadorPermisos
{
    /// <summary>True si el usuario posee el permiso dado.</summary>
    Task<bool> TienePermisoAsync(Ulid usuarioId, string codigoPermiso, CancellationToken ct);
}
