using ByteAether.Ulid;

namespace Evdero.Administracion.Domain.Repositorios;

/// <summary>
/// Abstraccion del puerto de persistencia del catalogo de permisos
/// </summary>
public interface IPermisoRepository
{
    /// <summary>
    /// No tenantId parameter, so permissions are looked up across the whole catalog
    /// </summary>
    Task<Permiso> ObtenerPorIdAsync(Ulid permisoId, CancellationToken ct);
    Task<Permiso> ObtenerPorCodigoAsync(string codigo, CancellationToken ct);
    /// <summary>
    /// Ids derive from Codigo, so a repeated code would also mean a repeated Id
    /// </summary>
    Task<bool> ExisteCodigoAsync(string codigo, CancellationToken ct);
    Task<IReadOnlyList<Permiso>> ListarTodosAsync(CancellationToken ct);
    Task AgregarAsync(Permiso permiso, CancellationToken ct);

    /// <summary>
    /// Persiste los cambios de estado o metadata de los permisos ya cargados
    /// </summary>
    Task GuardarCambiosAsync(CancellationToken ct);
}
