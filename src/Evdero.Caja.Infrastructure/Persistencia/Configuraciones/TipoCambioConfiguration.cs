/*
 * Maps exchange rates to TiposCambio, requiring a source of at most 32 characters and indexing the
 * date column.
 */
using Evdero.Caja.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Evdero.Caja.Infrastructure.Persistencia.Configuraciones;

public sealed class TipoCambioConfiguration : IEntityTypeConfiguration<TipoCambio>
{
    public void Configure(EntityTypeBuilder<TipoCambio> builder)
    {
        builder.ToTable("TiposCambio");

        builder.HasKey(t => t.Id);
        // Precision 10 with scale 4 leaves six integer digits, so the largest value stored is
        // 999999.9999.
        builder.Property(t => t.Compra).HasPrecision(10, 4);
        builder.Property(t => t.Venta).HasPrecision(10, 4);
        builder.Property(t => t.Fuente).HasMaxLength(32).IsRequired();

        builder.HasIndex(t => t.Fecha);
    }
}
