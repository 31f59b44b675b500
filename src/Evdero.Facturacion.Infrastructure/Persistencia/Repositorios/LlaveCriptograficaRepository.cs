/*
 * Stores and finds the tenant's cryptographic keys for each environment. AgregarAsync only tracks
 * a key. GuardarCambiosAsync writes it and returns false instead of throwing when SQLite rejects
 * the write with a constraint error, so callers must check the boolean.
 */
using ByteAether.Ulid;
using Evdero.Facturacion.Domain;
using Evdero.Facturacion.Domain.Repositorios;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;

namespace Evdero.Facturacion.Infrastructure.Persistencia.Repositorios;

public sealed class LlaveCriptograficaRepository(FacturacionDbContext db) : ILlaveCriptograficaRepository
{
    /// <summary>
    /// FirstOrDefaultAsync yields null when the tenant has no active key for that environment.
    /// </summary>
    public Task<LlaveCriptografica> ObtenerActivaAsync(Ulid tenantId, AmbienteFiscal ambiente, CancellationToken ct)
        => db.LlavesCriptograficas.FirstOrDefaultAsync(
            l => l.TenantId == tenantId && l.Ambiente == ambiente && l.Estado == EstadoLlaveCriptografica.Activa, ct)!;

    public Task AgregarAsync(LlaveCriptografica llave, CancellationToken ct)
    {
        db.LlavesCriptograficas.Add(llave);
        return Task.CompletedTask;
    }

    public async Task<bool> GuardarCambiosAsync(CancellationToken ct)
    {
        // Code 19 is SQLite's constraint result. When it occurs, every pending new key is detached
        // so that a later save on this context does not retry the same insert.
        try
        {
            await db.SaveChangesAsync(ct);
            return true;
        }
        catch (DbUpdateException ex) when (ex.InnerException is SqliteException { SqliteErrorCode: 19 })
        {
            // Otra llave activa para el mismo tenant y ambiente (indice unico filtrado).
            foreach (var entrada in db.ChangeTracker.Entries<LlaveCriptografica>().Where(e => e.State == EntityState.Added).ToList())
                entrada.State = EntityState.Detached;
            return false;
        }
    }
}
