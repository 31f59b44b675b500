using Evdero.Administracion.Domain;
using Evdero.SharedKernel.Persistencia;
using Evdero.SharedKernel.Sesion;
using Microsoft.EntityFrameworkCore;

namespace Evdero.Administracion.Infrastructure.Persistencia;

/// <summary>
/// Usuarios, catálogo de permisos y perfiles sobre el SQLite compartido. No filtra por la sesión: los repositorios
/// reciben el tenant, y el ingreso, el primer propietario y la lista de ingreso corren sin sesión.
/// </summary>
public sealed class AdministracionDbContext : DbContext
{
    public AdministracionDbContext(DbContextOptions<AdministracionDbContext> options, IContextoSesion sesion)
        : base(options)
    {
    }

    public DbSet<Usuario> Usuarios => Set<Usuario>();
    public DbSet<Permiso> Permisos => Set<Permiso>();
    public DbSet<PerfilPermisos> PerfilesPermisos => Set<PerfilPermisos>();

    /// <summary>
    /// Conversions that apply to every entity in this context are set here.
    /// </summary>
    protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder) =>
        configurationBuilder.AplicarConvencionesEvdero();

    /// <summary>
    /// Every IEntityTypeConfiguration in this assembly is applied. A new one placed there, such as
    /// UsuarioPermisoConfiguration, is picked up without being registered.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder) =>
        modelBuilder.ApplyConfigurationsFromAssembly(typeof(AdministracionDbContext).Assembly);
}
