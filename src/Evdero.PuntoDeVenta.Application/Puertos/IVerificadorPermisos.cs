namespace Evdero.PuntoDeVenta.Application.Puertos;

/// <summary>Puerto hacia los roles del usuario: si posee un permiso <c>POS.*</c>.</summary>
public interface IVerificadorPermisos
{
    /// <summary>
    /// Only the user id is passed, so the tenant plays no part in this check.
    /// </summary>
    Task<bool> TienePermisoAsync(Ulid usuarioId, string codigoPermiso, CancellationToken ct);
}
