/*
 * Maps permission profiles to PerfilesPermisos and links their Permisos collection to
 * PerfilesPermisosItems rows through the PerfilId foreign key, so deleting a profile also deletes
 * its items.
 */
using Evdero.Administracion.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Evdero.Administracion.Infrastructure.Persistencia.Configuraciones;

/// <summary>Mapeo EF Core para <see cref="PerfilPermisos"/> (tabla PerfilesPermisos).</summary>
public sealed class PerfilPermisosConfiguration : IEntityTypeConfiguration<PerfilPermisos>
{
    public void Configure(EntityTypeBuilder<PerfilPermisos> builder)
    {
        builder.ToTable("PerfilesPermisos");
        builder.HasKey(p => p.Id);

        builder.Property(p => p.TenantId)
            .HasDefaultValueSql("X'00000000000000000000000000000000'");

        builder.Property(p => p.Nombre)
            .HasMaxLength(128)
            .IsRequired()
            .HasDefaultValue(string.Empty);

        builder.Property(p => p.ActualizadoEn)
            .HasDefaultValueSql("0");

        builder.Property(p => p.CreadoEn)
            .HasDefaultValueSql("0");

        // Non-unique index: it speeds finding a tenant's profile by name, but the database does
        // not reject two profiles with the same name in one tenant.
        builder.HasIndex(p => new { p.TenantId, p.Nombre });

        builder.HasMany(p => p.Permisos)
            .WithOne()
            .HasForeignKey("PerfilId")
            .OnDelete(DeleteBehavior.Cascade);

        // EF loads and tracks the collection through its backing field instead of calling the
        // Permisos property's getter or setter.
        builder.Navigation(p => p.Permisos)
            .UsePropertyAccessMode(PropertyAccessMode.Field);
    }
}
