using Evdero.PuntoDeVenta.Domain;
using Evdero.PuntoDeVenta.Domain.Repositorios;
using Microsoft.EntityFrameworkCore;

namespace Evdero.PuntoDeVenta.Infrastructure.Persistencia.Repositorios;

public sealed class PagoRepository : IPagoRepository
{
    private readonly PosDbContext _db;

    public PagoRepository(PosDbContext db) => _db = db;

    /// <summary>
    /// Payments of the account in any state.
    /// </summary>
    public async Task<IReadOnlyList<Pago>> ObtenerPorCuentaAsync(Ulid tenantId, Ulid cuentaId, CancellationToken ct)
        => await _db.Pagos.Where(p => p.TenantId == tenantId && p.CuentaId == cuentaId).ToListAsync(ct);

    /// <summary>
    /// Only active payments of the shift count.
    /// </summary>
    public async Task<IReadOnlyList<Pago>> ObtenerActivosPorTurnoAsync(Ulid tenantId, Ulid turnoCajaId, CancellationToken ct)
        => await _db.Pagos.Where(p => p.TenantId == tenantId && p.TurnoCajaId == turnoCajaId && p.Estado == EstadoPago.Activo)
            .ToListAsync(ct);

    public Task AgregarAsync(Pago pago, CancellationToken ct)
    {
        _db.Pagos.Add(pago);
        return Task.CompletedTask;
    }

    /// <summary>
    /// Only marks the payments for deletion; rows go on GuardarCambiosAsync, which saves every
    /// pending change in the context.
    /// </summary>
    public Task EliminarVariosAsync(IEnumerable<Pago> pagos, CancellationToken ct)
    {
        _db.Pagos.RemoveRange(pagos);
        return Task.CompletedTask;
    }

    public Task GuardarCambiosAsync(CancellationToken ct) => _db.SaveChangesAsync(ct);
}
