/*
 * Maps the Usuario entity onto the "Usuarios" table for EF Core. It sets the key, database
 * defaults, column lengths, text-stored enums and a lookup index. It also sets up three child
 * collections, each linked through a shadow "UsuarioId" foreign key. The three child
 * configurations declare that same shadow property name, so the names must stay in step.
 */
using Evdero.Administracion.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Ulid = ByteAether.Ulid.Ulid;

namespace Evdero.Administracion.Infrastructure.Persistencia.Configuraciones;

public sealed class UsuarioConfiguration : IEntityTypeConfiguration<Usuario>
{
    public void Configure(EntityTypeBuilder<Usuario> builder)
    {
        builder.ToTable("Usuarios");

        builder.HasKey(u => u.Id);

        builder.Property(u => u.TenantId).HasDefaultValueSql("X'00000000000000000000000000000000'");
        builder.Property(u => u.ActualizadoEn).HasDefaultValueSql("0");
        builder.Property(u => u.CreadoEn).HasDefaultValueSql("0");
        builder.Property(u => u.IntentosFallidos).HasDefaultValue(0);
        // HasDefaultValue alone makes EF treat a column as generated on insert, which leaves a
        // CLR-default value out of the INSERT. ValueGeneratedNever makes EF always send the
        // property's value, so the default only applies to rows written outside EF.
        builder.Property(u => u.NivelAutoridad).HasDefaultValue(int.MaxValue).ValueGeneratedNever();
        builder.Property(u => u.NombreUsuario).HasDefaultValue("");
        builder.Property(u => u.NombreCompleto).HasDefaultValue("");
        builder.Property(u => u.PinHash).HasDefaultValue("");
        builder.Property(u => u.NombreRolPersonalizado).HasDefaultValue("");

        // These are the second calls on NombreUsuario, NombreCompleto, PinHash and
        // NombreRolPersonalizado. Together with the defaults above, they give NOT NULL bounded
        // columns.
        builder.Property(u => u.NombreUsuario).HasMaxLength(64).IsRequired();
        builder.Property(u => u.NombreCompleto).HasMaxLength(128).IsRequired();
        builder.Property(u => u.PinHash).HasMaxLength(256).IsRequired();
        builder.Property(u => u.NombreRolPersonalizado).HasMaxLength(128).IsRequired();
        builder.Property(u => u.FotoPerfil);

        // The enum is stored as its member name, up to 20 characters. ValueGeneratedNever works
        // here as it does for NivelAutoridad.
        builder.Property(u => u.Estado)
            .HasDefaultValueSql("'Inactivo'")
            .HasConversion<string>()
            .HasMaxLength(20)
            .IsRequired()
            .ValueGeneratedNever();

        // No IsRequired is set here, so the column's nullability follows the CLR type of
        // EstadoDeseado.
        builder.Property(u => u.EstadoDeseado)
            .HasConversion<string>()
            .HasMaxLength(20);

        // The index is not unique, so the database itself allows repeated (TenantId,
        // NombreUsuario) pairs.
        builder.HasIndex(u => new { u.TenantId, u.NombreUsuario });

        // "UsuarioId" is a shadow property. Deleting a Usuario deletes its rows in this child
        // table.
        builder.HasMany(u => u.AjustesPuntuales)
            .WithOne()
            .HasForeignKey("UsuarioId")
            .OnDelete(DeleteBehavior.Cascade);

        // EF loads and tracks this collection through its backing field and bypasses the property
        // accessors.
        builder.Navigation(u => u.AjustesPuntuales).UsePropertyAccessMode(PropertyAccessMode.Field);

        builder.HasMany(u => u.PermisosDelegables)
            .WithOne()
            .HasForeignKey("UsuarioId")
            .OnDelete(DeleteBehavior.Cascade);

        builder.Navigation(u => u.PermisosDelegables).UsePropertyAccessMode(PropertyAccessMode.Field);

        builder.HasMany(u => u.SucursalesAsignadas)
            .WithOne()
            .HasForeignKey("UsuarioId")
            .OnDelete(DeleteBehavior.Cascade);

        builder.Navigation(u => u.SucursalesAsignadas).UsePropertyAccessMode(PropertyAccessMode.Field);
    }
}
