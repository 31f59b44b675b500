/*
 * Maps UsuarioPermiso onto the "UsuariosPermisos" table. It declares the shadow "UsuarioId"
 * foreign key used by the HasMany in UsuarioConfiguration, and sets column defaults and a lookup
 * index.
 */
using Evdero.Administracion.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Ulid = ByteAether.Ulid.Ulid;

namespace Evdero.Administracion.Infrastructure.Persistencia.Configuraciones;

public sealed class UsuarioPermisoConfiguration : IEntityTypeConfiguration<UsuarioPermiso>
{
    public void Configure(EntityTypeBuilder<UsuarioPermiso> builder)
    {
        builder.ToTable("UsuariosPermisos");

        builder.HasKey(a => a.Id);

        builder.Property<Ulid>("UsuarioId").HasDefaultValueSql("X'00000000000000000000000000000000'");
        builder.Property(a => a.OtorgadoPorUsuarioId).HasDefaultValueSql("X'00000000000000000000000000000000'");
        builder.Property(a => a.PermisoId).HasDefaultValueSql("X'00000000000000000000000000000000'");
        // No ValueGeneratedNever follows, so if Tipo equals its enum's CLR default, EF omits it on
        // insert and the column default is stored instead.
        builder.Property(a => a.Tipo).HasDefaultValue(TipoAjustePermiso.Revocacion);

        // Columns are named by string because UsuarioId has no CLR property.
        builder.HasIndex("UsuarioId", "PermisoId");
    }
}
