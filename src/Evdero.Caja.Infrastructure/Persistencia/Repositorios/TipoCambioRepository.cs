/*
 * Reads and stages TipoCambio rows in the EF Core context. Added rows are saved only when
 * GuardarCambiosAsync runs.
 */
using Evdero.Caja.Domain;
using Evdero.Caja.Domain.Repositorios;
using Microsoft.EntityFrameworkCore;

namespace Evdero.Caja.Infrastructure.Persistencia.Repositorios;

public sealed class TipoCambioRepository : ITipoCambioRepository
{
    private readonly CajaDbContext _db;
    public TipoCambioRepository(CajaDbContext db) => _db = db;

    /// <summary>
    /// Takes the row with the latest Fecha across the whole table, with no tenant filter. Returns
    /// null when the table is empty.
    /// </summary>
    public Task<TipoCambio?> ObtenerUltimoAsync(CancellationToken ct)
        => _db.TiposCambio.OrderByDescending(t => t.Fecha).FirstOrDefaultAsync(ct);

    public Task AgregarAsync(TipoCambio tipoCambio, CancellationToken ct)
    {
        _db.TiposCambio.Add(tipoCambio);
        return Task.CompletedTask;
    }

    public Task GuardarCambiosAsync(CancellationToken ct)
        => _db.SaveChangesAsync(ct);
}
