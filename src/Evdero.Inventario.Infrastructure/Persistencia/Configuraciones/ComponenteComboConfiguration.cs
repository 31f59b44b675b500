using ByteAether.Ulid;

using Evdero.Inventario.Domain;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Evdero.Inventario.Infrastructure.Persistencia.Configuraciones;

/// <summary>
/// Configuración de <see cref="ComponenteCombo"/>: dependiente de <see cref="ProductoVenta"/>
/// con índice único (Combo, ProductoComponente) para evitar el mismo producto repetido.
/// </summary>
public sealed class ComponenteComboConfiguration : IEntityTypeConfiguration<ComponenteCombo>
{
    /// <summary>Aplica la configuración de la tabla de componentes de combo.</summary>
    public void Configure(EntityTypeBuilder<ComponenteCombo> builder)
    {
        builder.ToTable("ComponentesCombo");
        builder.HasKey(c => c.Id);

        // ComboId exists only as a shadow property. Its name and Ulid type must match
        // HasForeignKey("ComboId") in ProductoVentaConfiguration, or EF maps a second column.
        builder.Property<Ulid>("ComboId");
        builder.Property(c => c.GrupoSeleccion).HasMaxLength(64);

        // Keeps one row per product in each combo. A repeated product in the same combo is
        // rejected by the database on save.
        builder.HasIndex("ComboId", "ProductoComponenteId").IsUnique();
    }
}
