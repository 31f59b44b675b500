/*
 * Queries and stages country templates through the shared context. AgregarAsync only tracks a
 * template, and GuardarCambiosAsync persists it.
 */
using Microsoft.EntityFrameworkCore;
using Evdero.Configuracion.Domain;
using Evdero.Configuracion.Domain.Repositorios;

namespace Evdero.Configuracion.Infrastructure.Persistencia.Repositorios;

public sealed class PlantillaPaisRepository : IPlantillaPaisRepository
{
    private readonly ConfiguracionDbContext _db;
    public PlantillaPaisRepository(ConfiguracionDbContext db) => _db = db;

    /// <summary>
    /// Returns the template in force at fecha, loading Valores eagerly: among the country's rows
    /// with VigenteDesde at or before fecha, the latest wins. With rows starting at t1 &lt; t2 and
    /// fecha between them, the t1 row is chosen; if no row starts at or before fecha, the result is
    /// null.
    /// </summary>
    public Task<PlantillaPais?> ObtenerVigenteAsync(
        string codigoPais, DateTimeOffset fecha, CancellationToken ct)
        => _db.Plantillas.Include(p => p.Valores)
            .Where(p => p.CodigoPais == codigoPais && p.VigenteDesde <= fecha)
            .OrderByDescending(p => p.VigenteDesde)
            .FirstOrDefaultAsync(ct);

    public Task<bool> ExisteAsync(string codigoPais, string version, CancellationToken ct)
        => _db.Plantillas.AnyAsync(p => p.CodigoPais == codigoPais && p.Version == version, ct);

    public Task AgregarAsync(PlantillaPais plantilla, CancellationToken ct)
    {
        _db.Plantillas.Add(plantilla);
        return Task.CompletedTask;
    }

    public Task GuardarCambiosAsync(CancellationToken ct) => _db.SaveChangesAsync(ct);
}
