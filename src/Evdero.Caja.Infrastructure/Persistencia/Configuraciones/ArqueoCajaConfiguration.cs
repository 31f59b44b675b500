/*
 * Maps a cash count and its denomination lines to two tables, linked by the shadow key
 * ArqueoCajaId that both configurations declare; deleting a count deletes its lines.
 */
using ByteAether.Ulid;
using Evdero.Caja.Domain;
using Evdero.SharedKernel;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Evdero.Caja.Infrastructure.Persistencia.Configuraciones;

public sealed class ArqueoCajaConfiguration : IEntityTypeConfiguration<ArqueoCaja>
{
    public void Configure(EntityTypeBuilder<ArqueoCaja> builder)
    {
        builder.ToTable("ArqueosCaja");

        builder.HasKey(a => a.Id);
        builder.HasIndex(a => new { a.TenantId, a.TurnoCajaId });

        builder.HasMany(a => a.Denominaciones)
            .WithOne()
            .HasForeignKey("ArqueoCajaId")
            .OnDelete(DeleteBehavior.Cascade);

        // EF reads and writes the denomination collection through its backing field instead of the
        // property accessors.
        builder.Navigation(a => a.Denominaciones).UsePropertyAccessMode(PropertyAccessMode.Field);
    }
}

public sealed class ArqueoDenominacionConfiguration : IEntityTypeConfiguration<ArqueoDenominacion>
{
    public void Configure(EntityTypeBuilder<ArqueoDenominacion> builder)
    {
        builder.ToTable("ArqueosDenominaciones");

        builder.HasKey(d => d.Id);
        builder.Property<Ulid>("ArqueoCajaId");

        builder.Property(d => d.ValorDenominacion)
            .HasPrecision(12, 2);

        // Unique per count, currency and face value: a second line for the same currency and value
        // in one count fails on save.
        builder.HasIndex("ArqueoCajaId", nameof(ArqueoDenominacion.Moneda), nameof(ArqueoDenominacion.ValorDenominacion))
            .IsUnique();
    }
}
