/*
 * Stores and queries permission profiles through the EF Core context, and every lookup is filtered
 * by tenant id. Reads load each profile together with its Permisos collection. AgregarAsync and
 * Eliminar only change what the context tracks, so nothing reaches the database until
 * GuardarCambiosAsync or another SaveChanges runs on the same context.
 */
using ByteAether.Ulid;
using Evdero.Administracion.Domain;
using Evdero.Administracion.Domain.Repositorios;
using Microsoft.EntityFrameworkCore;

namespace Evdero.Administracion.Infrastructure.Persistencia.Repositorios;

/// <summary>
/// Implementacion de <see cref="IPerfilPermisosRepository"/> con EF Core, siguiendo el mismo patrón que
/// <see cref="UsuarioRepository"/> (no persiste directamente; el SaveChanges lo hace el UoW de Aplicación).
/// </summary>
public sealed class PerfilPermisosRepository : IPerfilPermisosRepository
{
    private readonly AdministracionDbContext _db;

    public PerfilPermisosRepository(AdministracionDbContext db)
    {
        _db = db;
    }

    /// <summary>
    /// Both keys must match, so an id that exists only under another tenant returns null.
    /// </summary>
    public Task<PerfilPermisos?> ObtenerPorIdAsync(Ulid tenantId, Ulid perfilId, CancellationToken ct)
        => _db.PerfilesPermisos.Include(p => p.Permisos)
            .FirstOrDefaultAsync(p => p.TenantId == tenantId && p.Id == perfilId, ct);

    /// <summary>
    /// A tenant with no profiles yields an empty list rather than null.
    /// </summary>
    public async Task<IReadOnlyList<PerfilPermisos>> ListarPorTenantAsync(Ulid tenantId, CancellationToken ct)
        => await _db.PerfilesPermisos.Include(p => p.Permisos).Where(p => p.TenantId == tenantId).ToListAsync(ct);

    public Task<bool> ExisteNombreAsync(Ulid tenantId, string nombre, CancellationToken ct)
        => _db.PerfilesPermisos.AnyAsync(p => p.TenantId == tenantId && p.Nombre == nombre, ct);

    public Task AgregarAsync(PerfilPermisos perfil, CancellationToken ct)
    {
        _db.PerfilesPermisos.Add(perfil);
        return Task.CompletedTask;
    }

    /// <summary>
    /// Removal is only tracked here and takes effect when changes are saved.
    /// </summary>
    public void Eliminar(PerfilPermisos perfil) => _db.PerfilesPermisos.Remove(perfil);

    public Task GuardarCambiosAsync(CancellationToken ct) => _db.SaveChangesAsync(ct);
}
