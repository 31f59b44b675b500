/*
 * Maps UsuarioSucursalAsignada onto the "UsuariosSucursalesAsignadas" table. It declares the
 * shadow "UsuarioId" foreign key referenced from UsuarioConfiguration, plus database defaults and
 * an index.
 */
using Evdero.Administracion.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Ulid = ByteAether.Ulid.Ulid;

namespace Evdero.Administracion.Infrastructure.Persistencia.Configuraciones;

public sealed class UsuarioSucursalAsignadaConfiguration : IEntityTypeConfiguration<UsuarioSucursalAsignada>
{
    public void Configure(EntityTypeBuilder<UsuarioSucursalAsignada> builder)
    {
        builder.ToTable("UsuariosSucursalesAsignadas");

        builder.HasKey(a => a.Id);

        // This shadow property name must match the HasForeignKey string in UsuarioConfiguration.
        builder.Property<Ulid>("UsuarioId").HasDefaultValueSql("X'00000000000000000000000000000000'");
        builder.Property(a => a.SucursalId).HasDefaultValueSql("X'00000000000000000000000000000000'");
        builder.Property(a => a.AsignadoPorUsuarioId).HasDefaultValueSql("X'00000000000000000000000000000000'");

        // The index is not unique, so a user-branch pair may repeat.
        builder.HasIndex("UsuarioId", "SucursalId");
    }
}
