/*
 * Mirrors the arqueo repository for MovimientoCaja. ObtenerPorTurnoAsync returns the movements of
 * one tenant and turno, and AgregarAsync only stages an insert. GuardarCambiosAsync then commits
 * every pending change on the shared context, including changes made outside this repository.
 */
using ByteAether.Ulid;
using Evdero.Caja.Domain;
using Evdero.Caja.Domain.Repositorios;
using Microsoft.EntityFrameworkCore;

namespace Evdero.Caja.Infrastructure.Persistencia.Repositorios;

public sealed class MovimientoCajaRepository(CajaDbContext db) : IMovimientoCajaRepository
{
    public async Task<IReadOnlyList<MovimientoCaja>> ObtenerPorTurnoAsync(
        Ulid tenantId, Ulid turnoCajaId, CancellationToken ct)
        => await db.Movimientos
            .Where(m => m.TenantId == tenantId && m.TurnoCajaId == turnoCajaId)
            .ToListAsync(ct);

    public Task AgregarAsync(MovimientoCaja movimiento, CancellationToken ct)
    {
        // Marks the movement as Added in memory; if GuardarCambiosAsync is never called, it is
        // discarded with the context.
        db.Movimientos.Add(movimiento);
        return Task.CompletedTask;
    }

    public Task GuardarCambiosAsync(CancellationToken ct)
        => db.SaveChangesAsync(ct);
}
