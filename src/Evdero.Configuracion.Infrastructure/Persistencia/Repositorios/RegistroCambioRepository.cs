/*
 * Appends configuration change records. AgregarAsync only tracks a record, so it is written when
 * GuardarCambiosAsync runs SaveChangesAsync, together with any other pending changes of that
 * context.
 */
using Microsoft.EntityFrameworkCore;
using Evdero.Configuracion.Domain;
using Evdero.Configuracion.Domain.Repositorios;

namespace Evdero.Configuracion.Infrastructure.Persistencia.Repositorios;

public sealed class RegistroCambioRepository : IRegistroCambioRepository
{
    private readonly ConfiguracionDbContext _db;
    public RegistroCambioRepository(ConfiguracionDbContext db) => _db = db;

    public Task AgregarAsync(RegistroCambioConfiguracion registro, CancellationToken ct)
    {
        _db.RegistrosCambio.Add(registro);
        return Task.CompletedTask;
    }

    public Task GuardarCambiosAsync(CancellationToken ct) => _db.SaveChangesAsync(ct);
}
