using Evdero.Inventario.Domain;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Evdero.Inventario.Infrastructure.Persistencia.Configuraciones;

/// <summary>
/// Configuración de <see cref="ProductoVenta"/>: Codigo es único por tenant y cada
/// producto tiene sus ComponenteCombo e ImpuestoAdicionalProducto como dependientes
/// borrados en cascada.
/// </summary>
public sealed class ProductoVentaConfiguration : IEntityTypeConfiguration<ProductoVenta>
{
    /// <summary>Aplica la configuración del catálogo de productos de venta.</summary>
    public void Configure(EntityTypeBuilder<ProductoVenta> builder)
    {
        builder.ToTable("ProductosVenta");
        builder.HasKey(p => p.Id);

        builder.Property(p => p.Codigo).HasMaxLength(32).IsRequired();
        builder.Property(p => p.Nombre).HasMaxLength(128).IsRequired();
        builder.Property(p => p.ImagenPath).HasMaxLength(512);
        builder.Property(p => p.CodigoCabys).HasMaxLength(13).IsRequired();
        builder.Property(p => p.UnidadMedidaFiscal).HasMaxLength(16).IsRequired();
        // Precision 5,2 caps the value at 999.99. MargenGanancia uses the same limit.
        builder.Property(p => p.TasaIva).HasPrecision(5, 2);
        // TipoBienServicio no se persiste.
        builder.Ignore(p => p.TipoBienServicio);
        builder.Property(p => p.CostoDirecto).HasPrecision(18, 4);
        builder.Property(p => p.CostoIndirecto).HasPrecision(18, 4);
        builder.Property(p => p.MargenGanancia).HasPrecision(5, 2);

        // Codigo es único dentro de un mismo tenant.
        builder.HasIndex(p => new { p.TenantId, p.Codigo }).IsUnique();
        // Búsqueda por categoría (con el estado activo) y por subcategoría.
        builder.HasIndex(p => new { p.TenantId, p.CategoriaId, p.Activo });
        builder.HasIndex(p => new { p.TenantId, p.SubcategoriaId });

        // Deleting a product also deletes its combo rows. ComboId must keep the name used in
        // ComponenteComboConfiguration.
        builder.HasMany(p => p.ComponentesCombo)
               .WithOne()
               .HasForeignKey("ComboId")
               .OnDelete(DeleteBehavior.Cascade);

        // EF reads and writes the backing field, not the property, so the navigation can stay
        // read-only. Renaming that field breaks loading.
        builder.Navigation(p => p.ComponentesCombo)
               .UsePropertyAccessMode(PropertyAccessMode.Field);

        // Deleting a product removes its additional taxes in the same operation.
        builder.HasMany(p => p.ImpuestosAdicionales)
               .WithOne()
               .HasForeignKey("ProductoVentaId")
               .OnDelete(DeleteBehavior.Cascade);

        builder.Navigation(p => p.ImpuestosAdicionales)
               .UsePropertyAccessMode(PropertyAccessMode.Field);
    }
}
