using Evdero.Inventario.Domain;
using Evdero.SharedKernel.Persistencia;
using Evdero.SharedKernel.Sesion;
using Microsoft.EntityFrameworkCore;

namespace Evdero.Inventario.Infrastructure.Persistencia;

/// <summary>
/// Unidad de trabajo del catálogo de venta sobre el SQLite compartido: categorías, subcategorías y
/// productos (con sus componentes de combo e impuestos adicionales). Los repositorios filtran por el
/// tenant que les pasa cada caso de uso, así que la sesión que recibe no filtra nada por su cuenta.
/// </summary>
public sealed class InventarioDbContext : DbContext
{
    public InventarioDbContext(DbContextOptions<InventarioDbContext> options, IContextoSesion sesion)
        : base(options)
    {
    }

    public DbSet<CategoriaProducto> Categorias => Set<CategoriaProducto>();

    public DbSet<SubcategoriaProducto> Subcategorias => Set<SubcategoriaProducto>();

    public DbSet<ProductoVenta> Productos => Set<ProductoVenta>();

    /// <summary>
    /// Conventions run before the entity configurations below, and explicit configuration there
    /// overrides them.
    /// </summary>
    protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder) =>
        configurationBuilder.AplicarConvencionesEvdero();

    /// <summary>
    /// Every IEntityTypeConfiguration in this assembly is applied, so a new configuration class
    /// takes effect without being registered by hand.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder) =>
        modelBuilder.ApplyConfigurationsFromAssembly(typeof(InventarioDbContext).Assembly);
}
