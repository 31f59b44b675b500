/*
 * Reads and stages option definitions through the shared ConfiguracionDbContext. AgregarAsync only
 * tracks an entity, so nothing reaches the database until GuardarCambiosAsync calls
 * SaveChangesAsync.
 */
using Microsoft.EntityFrameworkCore;
using Evdero.Configuracion.Domain;
using Evdero.Configuracion.Domain.Repositorios;

namespace Evdero.Configuracion.Infrastructure.Persistencia.Repositorios;

public sealed class DefinicionOpcionRepository : IDefinicionOpcionRepository
{
    private readonly ConfiguracionDbContext _db;
    public DefinicionOpcionRepository(ConfiguracionDbContext db) => _db = db;

    public Task<DefinicionOpcion?> ObtenerPorClaveAsync(string clave, CancellationToken ct)
        => _db.Definiciones.FirstOrDefaultAsync(d => d.Clave == clave, ct);

    /// <summary>
    /// EF Core translates the Contains over claves into an SQL IN filter. Keys with no row are
    /// simply absent from the result, and an empty collection yields an empty list.
    /// </summary>
    public async Task<IReadOnlyList<DefinicionOpcion>> ObtenerPorClavesAsync(
        IReadOnlyCollection<string> claves, CancellationToken ct)
        => await _db.Definiciones.Where(d => claves.Contains(d.Clave)).ToListAsync(ct);

    public async Task<IReadOnlyList<DefinicionOpcion>> ObtenerTodasAsync(CancellationToken ct)
        => await _db.Definiciones.ToListAsync(ct);

    public Task AgregarAsync(DefinicionOpcion definicion, CancellationToken ct)
    {
        _db.Definiciones.Add(definicion);
        return Task.CompletedTask;
    }

    public Task GuardarCambiosAsync(CancellationToken ct) => _db.SaveChangesAsync(ct);
}
