/*
 * Keeps one master key per tenant through the shared context. AgregarAsync only tracks the entity,
 * and GuardarCambiosAsync writes it, reporting a constraint failure as false instead of an
 * exception.
 */
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Evdero.Configuracion.Domain;
using Evdero.Configuracion.Domain.Repositorios;

namespace Evdero.Configuracion.Infrastructure.Persistencia.Repositorios;

public sealed class LlaveMaestraTenantRepository : ILlaveMaestraTenantRepository
{
    private readonly ConfiguracionDbContext _db;
    public LlaveMaestraTenantRepository(ConfiguracionDbContext db) => _db = db;

    public Task<LlaveMaestraTenant?> ObtenerAsync(ByteAether.Ulid.Ulid tenantId, CancellationToken ct)
        => _db.LlavesMaestras.FirstOrDefaultAsync(l => l.TenantId == tenantId, ct);

    public Task AgregarAsync(LlaveMaestraTenant llave, CancellationToken ct)
    {
        _db.LlavesMaestras.Add(llave);
        return Task.CompletedTask;
    }

    public async Task<bool> GuardarCambiosAsync(CancellationToken ct)
    {
        // Only a DbUpdateException whose inner SqliteException has code 19, SQLite's
        // constraint-violation code, is absorbed; any other failure propagates to the caller.
        try
        {
            await _db.SaveChangesAsync(ct);
            return true;
        }
        catch (DbUpdateException ex) when (ex.InnerException is SqliteException { SqliteErrorCode: 19 })
        {
            // UNIQUE violation: la otra promesa ya generó la llave.
            // Revertir cambios del tracker para que el DbContext quede limpio
            // antes de que el handler descarte la entidad.
            foreach (var entrada in _db.ChangeTracker.Entries<LlaveMaestraTenant>()
                .Where(e => e.State == EntityState.Added).ToList())
            {
                // Detaching each key still in the Added state drops it from the tracker, so a
                // later SaveChangesAsync on this same context won't retry the rejected insert.
                entrada.State = EntityState.Detached;
            }
            // False means this call wrote no key; true is returned only after a successful save.
            return false;
        }
    }
}
