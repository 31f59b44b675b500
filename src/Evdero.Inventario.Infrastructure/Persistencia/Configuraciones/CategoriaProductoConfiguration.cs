using Evdero.Inventario.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Evdero.Inventario.Infrastructure.Persistencia.Configuraciones;

/// <summary>Mapea <see cref="CategoriaProducto"/> a la tabla <c>CategoriasProducto</c>.</summary>
public sealed class CategoriaProductoConfiguration : IEntityTypeConfiguration<CategoriaProducto>
{
    public void Configure(EntityTypeBuilder<CategoriaProducto> builder)
    {
        builder.ToTable("CategoriasProducto");
        builder.HasKey(c => c.Id);

        // Length 64 and required must match the Nombre column in the model snapshot; changing
        // either one needs a new migration.
        builder.Property(c => c.Nombre).HasMaxLength(64).IsRequired();
        // No se repite un nombre de categoría dentro del mismo tenant.
        builder.HasIndex(c => new { c.TenantId, c.Nombre }).IsUnique();
    }
}
