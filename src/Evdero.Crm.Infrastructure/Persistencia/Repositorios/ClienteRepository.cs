/*
 * EF Core repository for clients. Every query is scoped to the given tenant, and writes stay
 * pending in the context until GuardarCambiosAsync saves them.
 */
using Evdero.Crm.Domain;
using Evdero.Crm.Domain.Repositorios;
using Evdero.SharedKernel;
using Microsoft.EntityFrameworkCore;

namespace Evdero.Crm.Infrastructure.Persistencia.Repositorios;

public sealed class ClienteRepository(CrmDbContext db) : IClienteRepository
{
    /// <summary>
    /// Filtering on both tenant and Id means a client that belongs to another tenant yields null.
    /// </summary>
    public Task<Cliente?> ObtenerPorIdAsync(Ulid tenantId, Ulid clienteId, CancellationToken ct) =>
        db.Clientes.FirstOrDefaultAsync(c => c.TenantId == tenantId && c.Id == clienteId, ct);

    /// <summary>
    /// Only the input number is trimmed, so " 123 " matches a stored "123"; the stored value is
    /// compared as it is.
    /// </summary>
    public Task<bool> ExisteIdentificacionAsync(Ulid tenantId, IdentificacionTributaria identificacion, CancellationToken ct) =>
        db.Clientes.AnyAsync(c => c.TenantId == tenantId
            && c.Identificacion.Tipo == identificacion.Tipo
            && c.Identificacion.Numero == identificacion.Numero.Trim(), ct);

    public Task AgregarAsync(Cliente cliente, CancellationToken ct)
    {
        // Add must run first, because Entry and its reference target are only available once the
        // client is tracked.
        db.Clientes.Add(cliente);
        // La identificacion guarda el tenant en la misma columna, para su indice unico por tenant.
        db.Entry(cliente).Reference(c => c.Identificacion).TargetEntry!.Property("TenantIdIndiceSombra").CurrentValue = cliente.TenantId;
        return Task.CompletedTask;
    }

    public Task GuardarCambiosAsync(CancellationToken ct) => db.SaveChangesAsync(ct);
}
