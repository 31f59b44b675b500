/*
 * Declares the persistence port for PerfilPermisos: reads are scoped by tenant id, and adding,
 * removing and saving are separate calls.
 */
using ByteAether.Ulid;

namespace Evdero.Administracion.Domain.Repositorios;

/// <summary>
/// Abstraccion del puerto de persistencia de perfiles de permisos
/// </summary>
public interface IPerfilPermisosRepository
{
    Task<PerfilPermisos> ObtenerPorIdAsync(Ulid tenantId, Ulid perfilId, CancellationToken ct);
    Task<IReadOnlyList<PerfilPermisos>> ListarPorTenantAsync(Ulid tenantId, CancellationToken ct);
    /// <summary>
    /// PerfilPermisos.Crear never checks whether a name is already in use, so this tenant-scoped
    /// query is where a duplicate name can be detected.
    /// </summary>
    Task<bool> ExisteNombreAsync(Ulid tenantId, string nombre, CancellationToken ct);
    Task AgregarAsync(PerfilPermisos perfil, CancellationToken ct);
    void Eliminar(PerfilPermisos perfil);
    Task GuardarCambiosAsync(CancellationToken ct);
}
