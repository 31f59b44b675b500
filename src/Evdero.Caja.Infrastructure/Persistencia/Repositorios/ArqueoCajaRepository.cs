/*
 * Queries and stages ArqueoCaja entities through one injected CajaDbContext. Reads filter on both
 * tenant and turno id. AgregarAsync only tracks the entity, so nothing is written until
 * GuardarCambiosAsync saves the context.
 */
using ByteAether.Ulid;
using Evdero.Caja.Domain;
using Evdero.Caja.Domain.Repositorios;
using Microsoft.EntityFrameworkCore;

namespace Evdero.Caja.Infrastructure.Persistencia.Repositorios;

public sealed class ArqueoCajaRepository(CajaDbContext db) : IArqueoCajaRepository
{
    public async Task<IReadOnlyList<ArqueoCaja>> ObtenerPorTurnoAsync(
        Ulid tenantId, Ulid turnoCajaId, CancellationToken ct)
        => await db.Arqueos
            .Include(a => a.Denominaciones)
            .Where(a => a.TenantId == tenantId && a.TurnoCajaId == turnoCajaId)
            .ToListAsync(ct);

    public Task AgregarAsync(ArqueoCaja arqueo, CancellationToken ct)
    {
        db.Arqueos.Add(arqueo);
        // Add only changes tracker state, so the method needs no await and returns a completed
        // Task.
        return Task.CompletedTask;
    }

    public Task GuardarCambiosAsync(CancellationToken ct)
        => db.SaveChangesAsync(ct);
}
