/*
 * EF Core context for the tenants' clients. Shared conventions come from
 * AplicarConvencionesEvdero, and entity mappings come from the configuration classes in this
 * assembly.
 */
using Evdero.Crm.Domain;
using Evdero.SharedKernel.Persistencia;
using Evdero.SharedKernel.Sesion;
using Microsoft.EntityFrameworkCore;

namespace Evdero.Crm.Infrastructure.Persistencia;

/// <summary>
/// Contexto de Crm: los clientes de cada tenant.
/// </summary>
public sealed class CrmDbContext : DbContext
{
    public CrmDbContext(DbContextOptions<CrmDbContext> options, IContextoSesion sesion)
        : base(options)
    {
    }

    public DbSet<Cliente> Clientes => Set<Cliente>();

    protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder) =>
        configurationBuilder.AplicarConvencionesEvdero();

    /// <summary>
    /// Scanning the assembly picks up every configuration class in it, so a new entity's mapping is
    /// found without being listed here.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder) =>
        modelBuilder.ApplyConfigurationsFromAssembly(typeof(CrmDbContext).Assembly);
}
