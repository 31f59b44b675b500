/*
 * Maps each profile-permission item to the PerfilesPermisosItems table, keyed by Id. The owning
 * profile's id is a shadow property with no CLR member, and PerfilPermisosConfiguration uses it as
 * the foreign key. A composite index serves lookups by profile and permission.
 */
using Evdero.Administracion.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Evdero.Administracion.Infrastructure.Persistencia.Configuraciones;

/// <summary>Mapeo EF Core para <see cref="PerfilPermisoItem"/> (tabla hija PerfilesPermisosItems).</summary>
public sealed class PerfilPermisoItemConfiguration : IEntityTypeConfiguration<PerfilPermisoItem>
{
    public void Configure(EntityTypeBuilder<PerfilPermisoItem> builder)
    {
        builder.ToTable("PerfilesPermisosItems");
        builder.HasKey(i => i.Id);

        builder.Property<global::ByteAether.Ulid.Ulid>("PerfilId")
            .HasDefaultValueSql("X'00000000000000000000000000000000'");

        builder.Property(i => i.PermisoId)
            .HasDefaultValueSql("X'00000000000000000000000000000000'");

        builder.HasIndex("PerfilId", nameof(PerfilPermisoItem.PermisoId));
    }
}
