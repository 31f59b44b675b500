/*
 * Keeps Hacienda's responses for each receipt. AgregarAsync only tracks a response,
 * GuardarCambiosAsync writes it, and ObtenerXmlPorComprobanteAsync reads back the stored XML.
 */
using ByteAether.Ulid;
using Evdero.Facturacion.Domain;
using Evdero.Facturacion.Domain.Repositorios;
using Microsoft.EntityFrameworkCore;

namespace Evdero.Facturacion.Infrastructure.Persistencia.Repositorios;

public sealed class RespuestaHaciendaRepository(FacturacionDbContext db) : IRespuestaHaciendaRepository
{
    public Task AgregarAsync(RespuestaHacienda respuesta, CancellationToken ct)
    {
        db.RespuestasHacienda.Add(respuesta);
        return Task.CompletedTask;
    }

    public Task GuardarCambiosAsync(CancellationToken ct) => db.SaveChangesAsync(ct);

    /// <summary>
    /// Returns null when no response exists. If several rows match, there is no ordering, so which
    /// XML comes back is left to the database.
    /// </summary>
    public Task<byte[]> ObtenerXmlPorComprobanteAsync(Ulid tenantId, Ulid comprobanteElectronicoId, CancellationToken ct)
        => db.RespuestasHacienda
            .Where(r => r.TenantId == tenantId && r.ComprobanteElectronicoId == comprobanteElectronicoId)
            .Select(r => r.XmlRespuesta)
            .FirstOrDefaultAsync(ct)!;
}
