/*
 * Maps permissions to the Permisos table with length-bounded required text columns and integer
 * timestamps that default to 0 in the database, plus separate lookup indexes on Codigo and Modulo.
 */
using Evdero.Administracion.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Evdero.Administracion.Infrastructure.Persistencia.Configuraciones;

/// <summary>Mapeo EF Core para <see cref="Permiso"/>.</summary>
public sealed class PermisoConfiguration : IEntityTypeConfiguration<Permiso>
{
    public void Configure(EntityTypeBuilder<Permiso> builder)
    {
        builder.ToTable("Permisos");
        builder.HasKey(p => p.Id);
        builder.Property(p => p.Activo)
            .HasDefaultValue(false);
        builder.Property(p => p.ActualizadoEn)
            .HasDefaultValueSql("0");
        builder.Property(p => p.Codigo)
            .HasMaxLength(100)
            .IsRequired()
            .HasDefaultValue(string.Empty);
        builder.Property(p => p.CreadoEn)
            .HasDefaultValueSql("0");
        builder.Property(p => p.Descripcion)
            .HasMaxLength(256)
            .IsRequired()
            .HasDefaultValue(string.Empty);
        builder.Property(p => p.Modulo)
            .HasMaxLength(50)
            .IsRequired()
            .HasDefaultValue(string.Empty);
        // Neither index is unique, so Codigo lookups are faster but the database does not reject a
        // repeated code.
        builder.HasIndex(p => p.Codigo);
        builder.HasIndex(p => p.Modulo);
    }
}
