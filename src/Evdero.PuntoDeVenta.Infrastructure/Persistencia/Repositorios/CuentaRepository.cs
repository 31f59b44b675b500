/*
 * Reads and writes point-of-sale accounts (Cuenta) through the EF Core context, and every query is
 * scoped to a single tenant id. Each read eagerly loads an account's lines, and some also load
 * each line's additional taxes. AgregarAsync and EliminarAsync only stage changes on the shared
 * context. Nothing reaches the database until GuardarCambiosAsync is called.
 */
using ByteAether.Ulid;
using Evdero.PuntoDeVenta.Domain;
using Evdero.PuntoDeVenta.Domain.Repositorios;
using Microsoft.EntityFrameworkCore;

namespace Evdero.PuntoDeVenta.Infrastructure.Persistencia.Repositorios;

public sealed class CuentaRepository : ICuentaRepository
{
    private readonly PosDbContext _db;

    public CuentaRepository(PosDbContext db) => _db = db;

    public Task<Cuenta?> ObtenerConLineasAsync(Ulid tenantId, Ulid cuentaId, CancellationToken ct)
        => _db.Cuentas.Include(c => c.Lineas).ThenInclude(l => l.ImpuestosAdicionales)
                      .FirstOrDefaultAsync(c => c.TenantId == tenantId && c.Id == cuentaId, ct);

    /// <summary>
    /// Only child accounts still open count, so closed subaccounts never make this true.
    /// </summary>
    public Task<bool> TieneSubcuentasAbiertasAsync(Ulid tenantId, Ulid cuentaId, CancellationToken ct)
        => _db.Cuentas.AnyAsync(c => c.TenantId == tenantId
                                  && c.CuentaPadreId == cuentaId
                                  && c.Estado == EstadoCuenta.Abierta, ct);

    public async Task<IReadOnlyList<Cuenta>> ListarSubcuentasAsync(Ulid tenantId, Ulid cuentaPadreId, CancellationToken ct)
        => await _db.Cuentas.Include(c => c.Lineas)
                            .Where(c => c.TenantId == tenantId && c.CuentaPadreId == cuentaPadreId)
                            .ToListAsync(ct);

    public async Task<IReadOnlyList<Cuenta>> ListarAbiertasAsync(Ulid tenantId, Ulid sucursalId, CancellationToken ct)
        => await _db.Cuentas.Include(c => c.Lineas).ThenInclude(l => l.ImpuestosAdicionales)
                            .Where(c => c.TenantId == tenantId && c.SucursalId == sucursalId
                                     && c.Estado == EstadoCuenta.Abierta)
                            .ToListAsync(ct);

    /// <summary>
    /// Results come newest closing time first.
    /// </summary>
    public async Task<IReadOnlyList<Cuenta>> ListarCerradasConLineasPorClienteAsync(Ulid tenantId, Ulid clienteId, CancellationToken ct)
        => await _db.Cuentas.Include(c => c.Lineas)
                            .Where(c => c.TenantId == tenantId && c.ClienteId == clienteId
                                     && c.Estado == EstadoCuenta.Cerrada)
                            .OrderByDescending(c => c.CerradaEn)
                            .ToListAsync(ct);

    public Task<bool> ExisteCuentaAbiertaParaMesaAsync(Ulid tenantId, Ulid mesaId, CancellationToken ct)
        => _db.Cuentas.AnyAsync(c => c.TenantId == tenantId && c.MesaId == mesaId
                                  && c.Estado == EstadoCuenta.Abierta, ct);

    /// <summary>
    /// Takes the highest internal sequence number for the tenant and branch and adds one. The cast
    /// to long? makes MaxAsync yield null instead of throwing when the branch has no accounts, so
    /// the first account gets 1. A maximum of 41 gives 42.
    /// </summary>
    public async Task<long> ObtenerSiguienteConsecutivoAsync(Ulid tenantId, Ulid sucursalId, CancellationToken ct)
    {
        var maximo = await _db.Cuentas
                              .Where(c => c.TenantId == tenantId && c.SucursalId == sucursalId)
                              .MaxAsync(c => (long?)c.ConsecutivoInterno, ct);
        return (maximo ?? 0) + 1;
    }

    public Task AgregarAsync(Cuenta cuenta, CancellationToken ct)
    {
        _db.Cuentas.Add(cuenta);
        return Task.CompletedTask;
    }

    public Task EliminarAsync(Cuenta cuenta, CancellationToken ct)
    {
        // Only lines already loaded into cuenta.Lineas are marked for removal, so the account is
        // expected to come from ObtenerConLineasAsync.
        _db.Lineas.RemoveRange(cuenta.Lineas);
        _db.Cuentas.Remove(cuenta);
        return Task.CompletedTask;
    }

    public Task GuardarCambiosAsync(CancellationToken ct) => _db.SaveChangesAsync(ct);
}
