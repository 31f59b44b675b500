/*
 * Stages and reads signed XML records through the EF Core context. Inserts only reach SQLite when
 * GuardarCambiosAsync runs. A save that fails with SQLite constraint error 19 drops the staged XML
 * records and returns false instead of throwing.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using ByteAether.Ulid;
using Microsoft.Data.Sqlite;

using Evdero.Facturacion.Domain.Repositorios;
using Evdero.Facturacion.Domain;

namespace Evdero.Facturacion.Infrastructure.Persistencia.Repositorios;

public sealed class XmlComprobanteFirmadoRepository : IXmlComprobanteFirmadoRepository
{
    private FacturacionDbContext _db;

    public XmlComprobanteFirmadoRepository(FacturacionDbContext db)
    {
        _db = db;
    }

    /// <summary>
    /// Only marks the entity as Added in the change tracker; nothing is written here.
    /// </summary>
    public Task AgregarAsync(XmlComprobanteFirmado xml, CancellationToken ct)
    {
        _db.XmlsComprobantesFirmados.Add(xml);
        return Task.CompletedTask;
    }

    public async Task<bool> GuardarCambiosAsync(CancellationToken ct)
    {
        try
        {
            // Errors other than a constraint violation propagate to the caller.
            await _db.SaveChangesAsync(ct);
            return true;
        }
        catch (DbUpdateException ex) when (ex.InnerException is SqliteException { SqliteErrorCode: 19 })
        {
            // Descartar cambios pendientes de entidades no guardadas
            foreach (var entry in _db.ChangeTracker
                .Entries<XmlComprobanteFirmado>()
                .Where(e => e.State == EntityState.Added)
                .ToList())
            {
                // Detaching keeps the rejected inserts from being sent again on the next save
                // through this context.
                entry.State = EntityState.Detached;
            }
            return false;
        }
    }

    public Task<byte[]> ObtenerXmlPorComprobanteAsync(Ulid tenantId, Ulid comprobanteElectronicoId, CancellationToken ct)
    {
        // Yields null when no record matches the tenant and document pair.
        return _db.XmlsComprobantesFirmados
            .Where(x => x.TenantId == tenantId &&
                       x.ComprobanteElectronicoId == comprobanteElectronicoId)
            .Select(x => x.XmlFirmado)
            .FirstOrDefaultAsync(ct);
    }
}
