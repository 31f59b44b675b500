using ByteAether.Ulid;

namespace Evdero.Administracion.Domain.Repositorios;

/// <summary>
/// Abstraccion del puerto de persistencia de Usuario
/// </summary>
public interface IUsuarioRepository
{
    /// <summary>
    /// Every user query takes tenantId, so lookups are scoped to one tenant
    /// </summary>
    Task<Usuario> ObtenerPorIdAsync(Ulid tenantId, Ulid usuarioId, CancellationToken ct);
    Task<Usuario> ObtenerPorNombreAsync(Ulid tenantId, string nombreUsuario, CancellationToken ct);
    Task<bool> ExisteNombreUsuarioAsync(Ulid tenantId, string nombreUsuario, CancellationToken ct);
    /// <summary>
    /// Returns only a count for the tenant, not the users themselves
    /// </summary>
    Task<int> ContarPropietariosActivosAsync(Ulid tenantId, CancellationToken ct);

    /// <summary>
    /// Lista los usuarios del tenant
    /// </summary>
    Task<IReadOnlyList<Usuario>> ListarPorTenantAsync(Ulid tenantId, CancellationToken ct);

    Task AgregarAsync(Usuario usuario, CancellationToken ct);

    /// <summary>
    /// Cambios de estado (activar, deshabilitar, congelar) son un cambio en el atributo de la entidad que persistira los cambios
    /// </summary>
    Task GuardarCambiosAsync(CancellationToken ct);
}
