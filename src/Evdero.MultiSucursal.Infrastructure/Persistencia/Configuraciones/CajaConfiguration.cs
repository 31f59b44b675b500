using Evdero.MultiSucursal.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Evdero.MultiSucursal.Infrastructure.Persistencia.Configuraciones;

/// <summary>
/// Mapeo EF para <see cref="Caja"/> a SQLite. Sin replicación cr-sqlite.
/// </summary>
public sealed class CajaConfiguration : IEntityTypeConfiguration<Caja>
{
    public void Configure(EntityTypeBuilder<Caja> builder)
    {
        builder.ToTable("Cajas");
        builder.HasKey(c => c.Id);
        // The 160 limit also appears in the model snapshot, so changing it here requires a new
        // migration.
        builder.Property(c => c.Nombre).HasMaxLength(160).IsRequired();
        builder.HasIndex(c => c.SucursalId);
    }
}
