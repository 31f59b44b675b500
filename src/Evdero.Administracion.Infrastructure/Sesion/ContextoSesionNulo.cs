using ByteAether.Ulid;
using Evdero.SharedKernel.Sesion;

namespace Evdero.Administracion.Infrastructure.Sesion;

/// <summary>
/// Contexto de sesión en blanco, para el diseñador de migraciones EF Core y para correr las migraciones antes
/// de tener un usuario logueado: la aplicación real inyecta <see cref="ContextoSesionActual"/>.
/// </summary>
public sealed class ContextoSesionNulo : IContextoSesion
{
    /// <summary>
    /// No session and every id null, so migrations run without any user, tenant, branch or
    /// register.
    /// </summary>
    public bool HaySesionActiva => false;
    public Ulid? UsuarioId => null;
    public Ulid? TenantId => null;
    public Ulid? SucursalId => null;
    public Ulid? CajaId => null;
}
