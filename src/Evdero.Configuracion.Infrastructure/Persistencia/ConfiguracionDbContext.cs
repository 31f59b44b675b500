using Evdero.Configuracion.Domain;
using Evdero.SharedKernel.Persistencia;
using Evdero.SharedKernel.Sesion;
using Microsoft.EntityFrameworkCore;

namespace Evdero.Configuracion.Infrastructure.Persistencia;

/// <summary>
/// Contexto EF de la configuración sobre la base SQLite local: definiciones y plantillas (plano sin tenant),
/// valores, registros de cambio y llaves por tenant. Sin filtro global de tenant: el sistema lo usa también sin
/// sesión, y los repositorios y el proveedor filtran por tenant explícitamente.
/// </summary>
public sealed class ConfiguracionDbContext : DbContext
{
    /// <summary>
    /// There is no tenant filter, so every query on this context must filter by tenant itself.
    /// </summary>
    public ConfiguracionDbContext(DbContextOptions<ConfiguracionDbContext> options, IContextoSesion sesion)
        : base(options)
    {
    }

    public DbSet<DefinicionOpcion> Definiciones => Set<DefinicionOpcion>();

    public DbSet<ValorConfiguracion> Valores => Set<ValorConfiguracion>();

    public DbSet<PlantillaPais> Plantillas => Set<PlantillaPais>();

    public DbSet<RegistroCambioConfiguracion> RegistrosCambio => Set<RegistroCambioConfiguracion>();

    public DbSet<LlaveMaestraTenant> LlavesMaestras => Set<LlaveMaestraTenant>();

    protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder)
        => configurationBuilder.AplicarConvencionesEvdero();

    /// <summary>
    /// Any IEntityTypeConfiguration in this assembly is picked up, so adding one there registers
    /// it.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder)
        => modelBuilder.ApplyConfigurationsFromAssembly(typeof(ConfiguracionDbContext).Assembly);
}
