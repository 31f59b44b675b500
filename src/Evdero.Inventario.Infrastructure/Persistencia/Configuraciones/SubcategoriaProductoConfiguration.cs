using Evdero.Inventario.Domain;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Evdero.Inventario.Infrastructure.Persistencia.Configuraciones;

/// <summary>
/// Configuración de la entidad <see cref="SubcategoriaProducto"/>: tabla
/// <c>SubcategoriasProducto</c> e índice único por (Tenant, Categoría, Nombre).
/// </summary>
public sealed class SubcategoriaProductoConfiguration : IEntityTypeConfiguration<SubcategoriaProducto>
{
    /// <summary>Aplica la configuración fluida sobre el <see cref="EntityTypeBuilder{TEntity}"/>.</summary>
    public void Configure(EntityTypeBuilder<SubcategoriaProducto> builder)
    {
        builder.ToTable("SubcategoriasProducto");

        builder.HasKey(s => s.Id);

        builder.Property(s => s.Nombre)
               .HasMaxLength(64)
               .IsRequired();

        // The same Nombre may repeat under another category or tenant. Within one category of one
        // tenant, a duplicate fails on save.
        builder.HasIndex(s => new { s.TenantId, s.CategoriaId, s.Nombre })
               .IsUnique();
    }
}
