using ByteAether.Ulid;

using Evdero.Inventario.Domain;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Evdero.Inventario.Infrastructure.Persistencia.Configuraciones;

/// <summary>
/// Configuración de <see cref="ImpuestoAdicionalProducto"/>: dependiente de
/// <see cref="ProductoVenta"/>, un Codigo por producto (no se repite).
/// </summary>
public sealed class ImpuestoAdicionalProductoConfiguration : IEntityTypeConfiguration<ImpuestoAdicionalProducto>
{
    /// <summary>Aplica la configuración de la tabla de impuestos adicionales por producto.</summary>
    public void Configure(EntityTypeBuilder<ImpuestoAdicionalProducto> builder)
    {
        builder.ToTable("ImpuestosAdicionalesProducto");
        builder.HasKey(i => i.Id);

        // ProductoVentaId is a shadow property. Its name and Ulid type must match
        // HasForeignKey("ProductoVentaId") in ProductoVentaConfiguration.
        builder.Property<Ulid>("ProductoVentaId");
        // Precision 18,4 allows 14 integer digits and 4 decimals, so the largest value is
        // 99999999999999.9999.
        builder.Property(i => i.Valor).HasPrecision(18, 4);

        builder.HasIndex("ProductoVentaId", "Codigo").IsUnique();
    }
}
