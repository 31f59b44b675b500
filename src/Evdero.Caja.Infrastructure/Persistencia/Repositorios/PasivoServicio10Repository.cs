/*
 * Reads and writes PasivoServicio10 rows through the EF Core context, filtering every query by
 * tenant. AgregarAsync only stages a row, so nothing reaches the database until
 * GuardarCambiosAsync runs.
 */
using ByteAether.Ulid;

using Evdero.Caja.Domain;
using Evdero.Caja.Domain.Repositorios;

using Microsoft.EntityFrameworkCore;

namespace Evdero.Caja.Infrastructure.Persistencia.Repositorios;

public sealed class PasivoServicio10Repository : IPasivoServicio10Repository
{
    private CajaDbContext _db;

    public PasivoServicio10Repository(CajaDbContext db)
    {
        _db = db;
    }

    /// <summary>
    /// Returns every liability of that shift and tenant whatever its Estado, or an empty list when
    /// none match.
    /// </summary>
    public async Task<IReadOnlyList<PasivoServicio10>> ObtenerPorTurnoAsync(
        Ulid tenantId,
        Ulid turnoCajaId,
        CancellationToken ct)
    {
        return await _db
            .PasivosServicio10.Where(
                p => p.TenantId == tenantId
                  && p.TurnoCajaId == turnoCajaId)
            .ToListAsync(ct);
    }

    public async Task<IReadOnlyList<PasivoServicio10>> ObtenerPorCuentaAsync(
        Ulid tenantId,
        Ulid cuentaId,
        CancellationToken ct)
    {
        return await _db
            .PasivosServicio10.Where(
                p => p.TenantId == tenantId
                  && p.CuentaId == cuentaId)
            .ToListAsync(ct);
    }

    /// <summary>
    /// Unlike ObtenerPorCuentaAsync, this ignores rows in state Anulado, so an account whose
    /// liabilities are all annulled yields false.
    /// </summary>
    public Task<bool> ExistePorCuentaAsync(
        Ulid tenantId,
        Ulid cuentaId,
        CancellationToken ct)
    {
        return _db
            .PasivosServicio10.AnyAsync(
                p => p.TenantId == tenantId
                  && p.CuentaId == cuentaId
                  && p.Estado != EstadoPasivo10.Anulado, ct);
    }

    public Task AgregarAsync(PasivoServicio10 pasivo, CancellationToken ct)
    {
        // Only marks the entity as Added; no database round trip happens here.
        _db.PasivosServicio10.Add(pasivo);

        return Task.CompletedTask;
    }

    public Task GuardarCambiosAsync(CancellationToken ct)
    {
        // Persists every change the context tracks, not only liabilities added here.
        return _db.SaveChangesAsync(ct);
    }
}
