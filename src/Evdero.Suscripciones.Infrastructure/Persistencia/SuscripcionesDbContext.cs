using Evdero.SharedKernel.Persistencia;
using Evdero.SharedKernel.Sesion;
using Evdero.Suscripciones.Domain;
using Microsoft.EntityFrameworkCore;

namespace Evdero.Suscripciones.Infrastructure.Persistencia;

/// <summary>
/// Contexto de Suscripciones: la cuenta vinculada de cada tenant. La sesion no filtra nada: la cuenta se vincula
/// antes de que exista un usuario.
/// </summary>
public sealed class SuscripcionesDbContext : DbContext
{
    public SuscripcionesDbContext(DbContextOptions<SuscripcionesDbContext> options, IContextoSesion sesion)
        : base(options)
    {
    }

    public DbSet<CuentaVinculada> CuentasVinculadas => Set<CuentaVinculada>();

    /// <summary>
    /// EF runs this before OnModelCreating, so the shared conventions are in place when the
    /// configurations are applied.
    /// </summary>
    protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder) =>
        configurationBuilder.AplicarConvencionesEvdero();

    /// <summary>
    /// Any IEntityTypeConfiguration in this assembly joins this model without being listed here.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder) =>
        modelBuilder.ApplyConfigurationsFromAssembly(typeof(SuscripcionesDbContext).Assembly);
}
