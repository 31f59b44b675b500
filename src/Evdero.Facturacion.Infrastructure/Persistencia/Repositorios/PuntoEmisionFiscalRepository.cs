/*
 * Stores fiscal emission points through an EF Core context, together with their terminals and each
 * terminal's per-document-type counters, and answers existence and counting queries scoped to a
 * tenant. Loads include terminals and counters so the domain can change the whole aggregate in
 * memory. AgregarAsync only stages an entity, and nothing is written until GuardarCambiosAsync
 * runs. ObtenerSiguienteConsecutivoAsync saves by itself and retries the save after an
 * optimistic-concurrency conflict.
 */
using Microsoft.EntityFrameworkCore;
using Evdero.Facturacion.Domain;
using Evdero.Facturacion.Domain.Repositorios;
using Evdero.SharedKernel;
using ByteAether.Ulid;

namespace Evdero.Facturacion.Infrastructure.Persistencia.Repositorios;

/// <summary>
/// Implementación del repositorio de puntos de emisión y terminales.
/// </summary>
public sealed class PuntoEmisionFiscalRepository : IPuntoEmisionFiscalRepository
{
    private readonly FacturacionDbContext _db;
    /// <summary>
    /// Total save attempts for a counter: attempts 0 to 3 reload and retry after a conflict, and
    /// attempt 4 rethrows.
    /// </summary>
    private const int IntentosMaximosConcurrencia = 5;

    public PuntoEmisionFiscalRepository(FacturacionDbContext db)
    {
        _db = db;
    }

    public Task<PuntoEmisionFiscal?> ObtenerPorSucursalAsync(
        Ulid tenantId,
        Ulid sucursalId,
        CancellationToken ct)
    {
        // Eager-loads terminals and their counters so the returned, tracked point can be changed
        // and then saved with GuardarCambiosAsync; the result is null when nothing matches.
        return _db.PuntosEmisionFiscal
            .Include(p => p.Terminales)
                .ThenInclude(t => t.Consecutivos)
            .FirstOrDefaultAsync(
                p => p.TenantId == tenantId && p.SucursalId == sucursalId,
                ct);
    }

    public Task<bool> ExisteCodigoSucursalAsync(
        Ulid tenantId,
        string codigoSucursal,
        CancellationToken ct)
    {
        return _db.PuntosEmisionFiscal
            .AnyAsync(
                p => p.TenantId == tenantId && p.CodigoSucursal == codigoSucursal,
                ct);
    }

    public async Task<bool> ExisteCodigoSucursalDuplicadoAsync(
        Ulid tenantId,
        CancellationToken ct)
    {
        // Groups the tenant's points by branch code and is true if any code appears more than
        // once, for example two points coded "001"; a tenant with no points gives false.
        return await _db.PuntosEmisionFiscal
            .Where(p => p.TenantId == tenantId)
            .GroupBy(p => p.CodigoSucursal)
            .AnyAsync(g => g.Count() > 1, ct);
    }

    public async Task<bool> ExisteCodigoTerminalDuplicadoAsync(
        Ulid tenantId,
        Ulid sucursalId,
        CancellationToken ct)
    {
        var terminales = _db.Set<TerminalFiscal>();
        
        // Terminals are tied to the tenant and branch only through their owning point, so a
        // correlated subquery filters them; duplicates are counted only within that one branch.
        return await terminales
            .Where(t => _db.PuntosEmisionFiscal.Any(p => 
                p.Id == t.PuntoEmisionFiscalId && 
                p.TenantId == tenantId && 
                p.SucursalId == sucursalId))
            .GroupBy(t => t.CodigoTerminal)
            .AnyAsync(g => g.Count() > 1, ct);
    }

    public async Task<int> ContarTerminalesDelTenantAsync(
        Ulid tenantId,
        CancellationToken ct)
    {
        var terminales = _db.Set<TerminalFiscal>();
        
        // The same subquery without the branch filter counts terminals across every point of the
        // tenant.
        return await terminales
            .Where(t => _db.PuntosEmisionFiscal.Any(p => 
                p.Id == t.PuntoEmisionFiscalId && 
                p.TenantId == tenantId))
            .CountAsync(ct);
    }

    public async Task<IReadOnlyList<TerminalDelTenantDto>> ListarTerminalesDelTenantAsync(
        Ulid tenantId,
        CancellationToken ct)
    {
        // Projects straight to the DTO inside the query, so no terminal entities are materialized
        // or tracked.
        return await _db.Set<TerminalFiscal>()
            .Where(t => _db.PuntosEmisionFiscal.Any(p => 
                p.Id == t.PuntoEmisionFiscalId && 
                p.TenantId == tenantId))
            .Select(t => new TerminalDelTenantDto(
                t.TerminalId,
                t.Nombre,
                t.NombreEquipo))
            .ToListAsync(ct);
    }

    public Task AgregarAsync(PuntoEmisionFiscal puntoEmisionFiscal, CancellationToken ct)
    {
        // Only marks the entity as Added, with no database call, which is why a completed task is
        // returned and the token goes unused.
        _db.PuntosEmisionFiscal.Add(puntoEmisionFiscal);
        return Task.CompletedTask;
    }

    public Task GuardarCambiosAsync(CancellationToken ct)
    {
        return _db.SaveChangesAsync(ct);
    }

    public async Task<long> ObtenerSiguienteConsecutivoAsync(
        Ulid terminalFiscalId,
        TipoDocumentoFiscal tipo,
        CancellationToken ct)
    {
        // The terminal is read only to learn its point's id, because the counter logic lives on
        // the point aggregate.
        var terminal = await _db.Set<TerminalFiscal>()
            .FirstOrDefaultAsync(t => t.Id == terminalFiscalId, ct);

        if (terminal is null)
            throw new InvalidOperationException(
                $"No existe la terminal '{terminalFiscalId}'.");

        var punto = await _db.PuntosEmisionFiscal
            .Include(p => p.Terminales)
                .ThenInclude(t => t.Consecutivos)
            .FirstOrDefaultAsync(p => p.Id == terminal.PuntoEmisionFiscalId, ct);

        if (punto is null)
            throw new InvalidOperationException(
                $"No existe la sucursal (punto de emisión) de la terminal '{terminalFiscalId}'.");

        for (var intento = 0; intento < IntentosMaximosConcurrencia; intento++)
        {
            // The domain computes the next number in memory; after a reload, the retry starts from
            // the values now stored in the database rather than the stale ones.
            var resultado = punto.ObtenerSiguienteConsecutivo(terminalFiscalId, tipo);
            
            if (resultado.EsExitoso)
            {
                try
                {
                    await _db.SaveChangesAsync(ct);
                    return resultado.Valor;
                }
                catch (DbUpdateConcurrencyException ex)
                {
                    // On the last attempt the original concurrency exception propagates to the
                    // caller unchanged.
                    if (intento == IntentosMaximosConcurrencia - 1)
                        throw;

                    foreach (var entrada in ex.Entries)
                        await entrada.ReloadAsync(ct);
                }
            }
            else
            {
                // A domain failure is not a conflict, so it is not retried and its message becomes
                // the exception.
                throw new InvalidOperationException(resultado.Error!.Mensaje);
            }
        }

        throw new InvalidOperationException(
            "No se pudo obtener el consecutivo después de varios intentos.");
    }
}
