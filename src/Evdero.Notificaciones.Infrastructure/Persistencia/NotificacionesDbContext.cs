using Evdero.Notificaciones.Domain;
using Evdero.SharedKernel.Persistencia;
using Microsoft.EntityFrameworkCore;

namespace Evdero.Notificaciones.Infrastructure.Persistencia;

/// <summary>
/// Contexto de Notificaciones: la cola de correos salientes de cada tenant (tabla local, no replicada).
/// </summary>
public sealed class NotificacionesDbContext : DbContext
{
    /// <summary>
    /// Takes only options, so the provider and connection are chosen where the context is
    /// registered.
    /// </summary>
    public NotificacionesDbContext(DbContextOptions<NotificacionesDbContext> options)
        : base(options)
    {
    }

    public DbSet<NotificacionSaliente> NotificacionesSalientes => Set<NotificacionSaliente>();

    /// <summary>
    /// Conventions are applied before OnModelCreating, so an entity configuration can override them
    /// for a single property.
    /// </summary>
    protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder) =>
        configurationBuilder.AplicarConvencionesEvdero();

    /// <summary>
    /// Only IEntityTypeConfiguration classes in this assembly are applied. A configuration placed
    /// in another assembly is ignored.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder) =>
        modelBuilder.ApplyConfigurationsFromAssembly(typeof(NotificacionesDbContext).Assembly);
}
