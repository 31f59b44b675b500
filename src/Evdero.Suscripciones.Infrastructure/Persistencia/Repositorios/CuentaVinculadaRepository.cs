/*
 * Stores and fetches linked-account rows through the injected SuscripcionesDbContext. Adding and
 * removing only stage changes in the context's tracker and return completed tasks, so nothing
 * reaches the database until GuardarCambiosAsync calls SaveChangesAsync.
 */
using ByteAether.Ulid;
using Evdero.Suscripciones.Domain;
using Evdero.Suscripciones.Domain.Repositorios;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Evdero.Suscripciones.Infrastructure.Persistencia.Repositorios
{
    public sealed class CuentaVinculadaRepository : ICuentaVinculadaRepository
    {
        private readonly SuscripcionesDbContext _db;

        public CuentaVinculadaRepository(SuscripcionesDbContext db) => _db = db;

        /// <summary>
        /// Returns null when the tenant has no account; the unique TenantId index lets at most one
        /// row match.
        /// </summary>
        public Task<CuentaVinculada?> ObtenerPorTenantAsync(Ulid tenantId, CancellationToken ct)
            => _db.CuentasVinculadas.FirstOrDefaultAsync(c => c.TenantId == tenantId, ct);

        public Task AgregarAsync(CuentaVinculada cuenta, CancellationToken ct)
        {
            _db.CuentasVinculadas.Add(cuenta);
            return Task.CompletedTask;
        }

        public Task EliminarAsync(CuentaVinculada cuenta, CancellationToken ct)
        {
            _db.CuentasVinculadas.Remove(cuenta);
            return Task.CompletedTask;
        }

        public Task GuardarCambiosAsync(CancellationToken ct) => _db.SaveChangesAsync(ct);
    }
}
