/*
 * Maps UsuarioPermisoDelegable onto the "UsuariosPermisosDelegables" table. It declares the shadow
 * "UsuarioId" key that UsuarioConfiguration relies on, plus database defaults for the identifier
 * columns.
 */
using Evdero.Administracion.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Ulid = ByteAether.Ulid.Ulid;

namespace Evdero.Administracion.Infrastructure.Persistencia.Configuraciones;

public sealed class UsuarioPermisoDelegableConfiguration : IEntityTypeConfiguration<UsuarioPermisoDelegable>
{
    public void Configure(EntityTypeBuilder<UsuarioPermisoDelegable> builder)
    {
        builder.ToTable("UsuariosPermisosDelegables");

        builder.HasKey(d => d.Id);

        // The type and name are given explicitly because no entity property backs this column.
        builder.Property<Ulid>("UsuarioId").HasDefaultValueSql("X'00000000000000000000000000000000'");
        builder.Property(d => d.DefinidoPorUsuarioId).HasDefaultValueSql("X'00000000000000000000000000000000'");
        builder.Property(d => d.PermisoId).HasDefaultValueSql("X'00000000000000000000000000000000'");

        // The index is non-unique and serves lookups by user and permission.
        builder.HasIndex("UsuarioId", "PermisoId");
    }
}
