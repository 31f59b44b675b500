using Evdero.MultiSucursal.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Evdero.MultiSucursal.Infrastructure.Persistencia.Configuraciones;

/// <summary>
/// Mapeo EF para <see cref="Sucursal"/> a SQLite: columnas NOT NULL con DEFAULT SQL explícito,
/// requisito de la extensión cr-sqlite para poder promover la tabla a CRR.
/// </summary>
public sealed class SucursalConfiguration : IEntityTypeConfiguration<Sucursal>
{
    public void Configure(EntityTypeBuilder<Sucursal> builder)
    {
        builder.ToTable("Sucursales");
        builder.HasKey(s => s.Id);
        // The length comes from Sucursal.LongitudMaximaNombre, so changing the constant reaches
        // the database only through a new migration.
        builder.Property(s => s.Nombre).HasMaxLength(Sucursal.LongitudMaximaNombre).IsRequired();

        // Every NOT NULL column gets a default for the CRR promotion. Logo is nullable and needs
        // none.
        builder.Property(s => s.TenantId)
            .HasDefaultValueSql("X'00000000000000000000000000000000'");
        builder.Property(s => s.Nombre).HasDefaultValue("");

        builder.Property(s => s.CreadoEn).HasDefaultValueSql("0");
        builder.Property(s => s.ActualizadoEn).HasDefaultValueSql("0");
    }
}
