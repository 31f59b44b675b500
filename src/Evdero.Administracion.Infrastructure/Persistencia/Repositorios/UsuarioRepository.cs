/*
 * Loads and saves tenant-scoped users through the EF Core context. Lookups by id or name eagerly
 * load the user's three child collections, while the existence check, count and listing query the
 * users table alone. Adding a user only stages it, and nothing is written until
 * GuardarCambiosAsync saves.
 */
using ByteAether.Ulid;
using Evdero.Administracion.Domain;
using Evdero.Administracion.Domain.Repositorios;
using Microsoft.EntityFrameworkCore;

namespace Evdero.Administracion.Infrastructure.Persistencia.Repositorios;

/// <summary>
/// Implementacion de <see cref="IUsuarioRepository"/> con EF Core: el usuario se carga con sus ajustes de
/// permisos, sus delegables y sus sucursales asignadas.
/// </summary>
public sealed class UsuarioRepository : IUsuarioRepository
{
    private readonly AdministracionDbContext _db;

    public UsuarioRepository(AdministracionDbContext db)
    {
        _db = db;
    }

    /// <summary>
    /// Includes the collections so a user returned from here carries its adjustments, delegables
    /// and branches.
    /// </summary>
    private IQueryable<Usuario> Completos => _db.Usuarios
        .Include(u => u.AjustesPuntuales)
        .Include(u => u.PermisosDelegables)
        .Include(u => u.SucursalesAsignadas);

    public Task<Usuario?> ObtenerPorIdAsync(Ulid tenantId, Ulid usuarioId, CancellationToken ct)
        => Completos.FirstOrDefaultAsync(u => u.TenantId == tenantId && u.Id == usuarioId, ct);

    public Task<Usuario?> ObtenerPorNombreAsync(Ulid tenantId, string nombreUsuario, CancellationToken ct)
        => Completos.FirstOrDefaultAsync(u => u.TenantId == tenantId && u.NombreUsuario == nombreUsuario, ct);

    public Task<bool> ExisteNombreUsuarioAsync(Ulid tenantId, string nombreUsuario, CancellationToken ct)
        => _db.Usuarios.AnyAsync(u => u.TenantId == tenantId && u.NombreUsuario == nombreUsuario, ct);

    /// <summary>
    /// Counts only active users at the licence-owner level.
    /// </summary>
    public Task<int> ContarPropietariosActivosAsync(Ulid tenantId, CancellationToken ct)
        => _db.Usuarios.CountAsync(u => u.TenantId == tenantId
            && u.NivelAutoridad == NivelAutoridad.PropietarioLicencia && u.Estado == EstadoUsuario.Activo, ct);

    /// <summary>
    /// Listed users come without child collections, ordered by full name.
    /// </summary>
    public async Task<IReadOnlyList<Usuario>> ListarPorTenantAsync(Ulid tenantId, CancellationToken ct)
        => await _db.Usuarios.Where(u => u.TenantId == tenantId).OrderBy(u => u.NombreCompleto).ToListAsync(ct);

    public Task AgregarAsync(Usuario usuario, CancellationToken ct)
    {
        // Only marks the entity as added, so the task completes at once.
        _db.Usuarios.Add(usuario);
        return Task.CompletedTask;
    }

    /// <summary>
    /// Writes every pending change this context tracks, including staged adds.
    /// </summary>
    public Task GuardarCambiosAsync(CancellationToken ct) => _db.SaveChangesAsync(ct);
}
