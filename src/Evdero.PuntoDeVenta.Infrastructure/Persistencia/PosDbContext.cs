using Evdero.PuntoDeVenta.Domain;
using Evdero.SharedKernel.Persistencia;
using Microsoft.EntityFrameworkCore;

namespace Evdero.PuntoDeVenta.Infrastructure.Persistencia;

/// <summary>
/// Contexto del punto de venta: salón (áreas y mesas), cuentas con sus líneas e impuestos adicionales, y pagos.
/// </summary>
public sealed class PosDbContext : DbContext
{
    public PosDbContext(DbContextOptions<PosDbContext> opciones) : base(opciones)
    {
    }

    public DbSet<AreaServicio> Areas => Set<AreaServicio>();
    public DbSet<Mesa> Mesas => Set<Mesa>();
    public DbSet<Cuenta> Cuentas => Set<Cuenta>();
    public DbSet<LineaCuenta> Lineas => Set<LineaCuenta>();
    public DbSet<Pago> Pagos => Set<Pago>();

    /// <summary>
    /// Every entity in this context gets the shared Ulid, DateTimeOffset and Dinero column
    /// conversions, set before any entity configuration runs.
    /// </summary>
    protected override void ConfigureConventions(ModelConfigurationBuilder configuracion) =>
        configuracion.AplicarConvencionesEvdero();

    /// <summary>
    /// Picks up every entity configuration class in this assembly, so a new configuration applies
    /// without being listed here.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder) =>
        modelBuilder.ApplyConfigurationsFromAssembly(typeof(PosDbContext).Assembly);
}
