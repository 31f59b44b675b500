using Evdero.MultiSucursal.Domain;
using Evdero.MultiSucursal.Infrastructure.Persistencia.Configuraciones;
using Evdero.SharedKernel.Persistencia;
using Evdero.SharedKernel.Sesion;
using Microsoft.EntityFrameworkCore;

namespace Evdero.MultiSucursal.Infrastructure.Persistencia;

/// <summary>
/// Contexto EF de sucursales y cajas sobre la base SQLite local. Los repositorios filtran por tenant
/// explícitamente; la tabla <c>Sucursales</c> es CRR (migración <c>ActivarCrrSucursales</c>).
/// </summary>
public sealed class MultiSucursalDbContext : DbContext
{
    public MultiSucursalDbContext(DbContextOptions<MultiSucursalDbContext> options, IContextoSesion sesion)
        : base(options)
    {
    }

    public DbSet<Sucursal> Sucursales => Set<Sucursal>();

    public DbSet<Domain.Caja> Cajas => Set<Domain.Caja>();

    /// <summary>
    /// Conventions apply before the configurations below, which can override them.
    /// </summary>
    protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder)
        => configurationBuilder.AplicarConvencionesEvdero();

    /// <summary>
    /// Configurations are registered by hand, so a new entity configuration has no effect until it
    /// is added here.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        modelBuilder.ApplyConfiguration(new SucursalConfiguration());
        modelBuilder.ApplyConfiguration(new CajaConfiguration());
    }
}
