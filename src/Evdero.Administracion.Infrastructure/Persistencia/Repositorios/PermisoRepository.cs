/*
 * Reads and stores Permiso entities through the injected AdministracionDbContext. Queries go
 * straight to the database, while AgregarAsync only stages an entity in the change tracker.
 * Nothing is written until GuardarCambiosAsync runs, so callers add first and save afterwards.
 */
using ByteAether.Ulid;
using Evdero.Administracion.Domain;
using Evdero.Administracion.Domain.Repositorios;
using Microsoft.EntityFrameworkCore;

namespace Evdero.Administracion.Infrastructure.Persistencia.Repositorios;

public sealed class PermisoRepository : IPermisoRepository
{
    private readonly AdministracionDbContext _db;
    public PermisoRepository(AdministracionDbContext db) { _db = db; }

    /// <summary>
    /// Yields null when no row matches.
    /// </summary>
    public Task<Permiso?> ObtenerPorIdAsync(Ulid permisoId, CancellationToken ct)
        => _db.Permisos.FirstOrDefaultAsync(p => p.Id == permisoId, ct);

    public Task<Permiso?> ObtenerPorCodigoAsync(string codigo, CancellationToken ct)
        => _db.Permisos.FirstOrDefaultAsync(p => p.Codigo == codigo, ct);

    /// <summary>
    /// AnyAsync answers the check without loading any entity.
    /// </summary>
    public Task<bool> ExisteCodigoAsync(string codigo, CancellationToken ct)
        => _db.Permisos.AnyAsync(p => p.Codigo == codigo, ct);

    public async Task<IReadOnlyList<Permiso>> ListarTodosAsync(CancellationToken ct)
        => await _db.Permisos.ToListAsync(ct);

    public Task AgregarAsync(Permiso permiso, CancellationToken ct)
    {
        _db.Permisos.Add(permiso);
        return Task.CompletedTask;
    }

    /// <summary>
    /// Sends every pending change tracked by this context.
    /// </summary>
    public Task GuardarCambiosAsync(CancellationToken ct) => _db.SaveChangesAsync(ct);
}
