/*
 * Adds a nullable binary column, FotoPerfil, to the Usuarios table, and removes it again on
 * rollback. Up applies the change and Down reverses it exactly. BuildTargetModel records the whole
 * model EF Core expects once this step is applied: four entity types, their indexes, and two
 * cascading relationships from Usuario. EF Core compares against that model when it works out
 * later migrations, so it must stay consistent with Up.
 */
using Evdero.Administracion.Infrastructure.Persistencia;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Evdero.Administracion.Domain;

#nullable disable

namespace Evdero.Administracion.Infrastructure.Persistencia.Migraciones
{
    /// <summary>
    /// The Migration identifier is what EF Core writes to its history table and sorts by to order
    /// migrations, so renaming it makes this step look unapplied.
    /// </summary>
    [DbContext(typeof(AdministracionDbContext))]
    [Migration("20260731232444_AgregarFotoPerfilUsuario")]
    public class AgregarFotoPerfilUsuario : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Declaring the column nullable lets rows already in Usuarios receive NULL, so no
            // default value is needed when the column is added.
            migrationBuilder.AddColumn<byte[]>(
                name: "FotoPerfil",
                table: "Usuarios",
                type: "BLOB",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards every stored photo, so rolling back and reapplying
            // leaves FotoPerfil NULL for all users.
            migrationBuilder.DropColumn(
                name: "FotoPerfil",
                table: "Usuarios");
        }

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder.HasAnnotation("ProductVersion", "10.0.9");

            modelBuilder.Entity("Evdero.Administracion.Domain.Permiso", b =>
                {
                    // Keys across this model are byte arrays in BLOB columns, and each foreign key
                    // column uses the same storage type so values compare byte for byte.
                    b.Property<byte[]>("Id")
                        .HasColumnType("BLOB");

                    b.Property<bool>("Activo")
                        .HasColumnType("INTEGER");

                    // Timestamps are held as long values in INTEGER columns, and the model does
                    // not state their unit.
                    b.Property<long>("ActualizadoEn")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Codigo")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("TEXT");

                    b.Property<long>("CreadoEn")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Descripcion")
                        .IsRequired()
                        .HasMaxLength(256)
                        .HasColumnType("TEXT");

                    b.Property<string>("Modulo")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    // The unique index rejects a second Permiso with the same Codigo. The index on
                    // Modulo is not unique, so many permissions can share one module.
                    b.HasIndex("Codigo")
                        .IsUnique();

                    b.HasIndex("Modulo");

                    // A null schema keeps the table in the provider's default schema.
                    b.ToTable("Permisos", (string)null);
                });

            modelBuilder.Entity("Evdero.Administracion.Domain.Usuario", b =>
                {
                    b.Property<byte[]>("Id")
                        .HasColumnType("BLOB");

                    b.Property<long>("ActualizadoEn")
                        .HasColumnType("INTEGER");

                    b.Property<long?>("BloqueadoHasta")
                        .HasColumnType("INTEGER");

                    b.Property<long>("CreadoEn")
                        .HasColumnType("INTEGER");

                    b.Property<byte[]>("CreadoPorUsuarioId")
                        .HasColumnType("BLOB");

                    b.Property<string>("Estado")
                        .IsRequired()
                        .HasMaxLength(20)
                        .HasColumnType("TEXT");

                    // Unlike Estado, EstadoDeseado has no IsRequired call, so rows may leave it
                    // NULL.
                    b.Property<string>("EstadoDeseado")
                        .HasMaxLength(20)
                        .HasColumnType("TEXT");

                    // This matches the column added in Up, and it has no maximum length, so photo
                    // size is not limited at the model level.
                    b.Property<byte[]>("FotoPerfil")
                        .HasColumnType("BLOB");

                    b.Property<int>("IntentosFallidos")
                        .HasColumnType("INTEGER");

                    b.Property<int>("NivelAutoridad")
                        .HasColumnType("INTEGER");

                    b.Property<string>("NombreCompleto")
                        .IsRequired()
                        .HasMaxLength(128)
                        .HasColumnType("TEXT");

                    b.Property<string>("NombreRolPersonalizado")
                        .IsRequired()
                        .HasMaxLength(128)
                        .HasColumnType("TEXT");

                    b.Property<string>("NombreUsuario")
                        .IsRequired()
                        .HasMaxLength(64)
                        .HasColumnType("TEXT");

                    b.Property<string>("PinHash")
                        .IsRequired()
                        .HasMaxLength(256)
                        .HasColumnType("TEXT");

                    b.Property<byte[]>("SucursalPrincipalId")
                        .HasColumnType("BLOB");

                    // TenantId is required because it leads the composite unique index below, and
                    // NULLs would weaken that uniqueness.
                    b.Property<byte[]>("TenantId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.HasKey("Id");

                    // Uniqueness is per tenant. For example, "ana" may exist in tenant A and in
                    // tenant B, but a second "ana" in tenant A is rejected.
                    b.HasIndex("TenantId", "NombreUsuario")
                        .IsUnique();

                    b.ToTable("Usuarios", (string)null);
                });

            modelBuilder.Entity("Evdero.Administracion.Domain.UsuarioPermiso", b =>
                {
                    b.Property<byte[]>("Id")
                        .HasColumnType("BLOB");

                    b.Property<byte[]>("OtorgadoPorUsuarioId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<byte[]>("PermisoId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<int>("Tipo")
                        .HasColumnType("INTEGER");

                    b.Property<byte[]>("UsuarioId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.HasKey("Id");

                    // Each user holds at most one UsuarioPermiso row per permission, so a pair's
                    // Tipo is changed by updating that row rather than inserting another.
                    b.HasIndex("UsuarioId", "PermisoId")
                        .IsUnique();

                    b.ToTable("UsuariosPermisos", (string)null);
                });

            modelBuilder.Entity("Evdero.Administracion.Domain.UsuarioPermisoDelegable", b =>
                {
                    b.Property<byte[]>("Id")
                        .HasColumnType("BLOB");

                    b.Property<byte[]>("DefinidoPorUsuarioId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<byte[]>("PermisoId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<byte[]>("UsuarioId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.HasKey("Id");

                    // The same one-row-per-pair rule applies to delegable permissions, separately
                    // from UsuariosPermisos.
                    b.HasIndex("UsuarioId", "PermisoId")
                        .IsUnique();

                    b.ToTable("UsuariosPermisosDelegables", (string)null);
                });

            // Only UsuarioId gets a relationship here. PermisoId has no foreign key to Permisos in
            // this model, so the database does not stop a grant from pointing at a missing
            // permission.
            modelBuilder.Entity("Evdero.Administracion.Domain.UsuarioPermiso", b =>
                {
                    // With cascade delete, removing a Usuario also deletes its UsuarioPermiso rows
                    // instead of failing on the required foreign key.
                    b.HasOne("Evdero.Administracion.Domain.Usuario", null)
                        .WithMany("AjustesPuntuales")
                        .HasForeignKey("UsuarioId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("Evdero.Administracion.Domain.UsuarioPermisoDelegable", b =>
                {
                    // Delegable permission rows are likewise deleted with their Usuario.
                    b.HasOne("Evdero.Administracion.Domain.Usuario", null)
                        .WithMany("PermisosDelegables")
                        .HasForeignKey("UsuarioId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // These collection navigations on Usuario are the ends named in the WithMany calls
            // above. A rename has to change both places together.
            modelBuilder.Entity("Evdero.Administracion.Domain.Usuario", b =>
                {
                    b.Navigation("AjustesPuntuales");

                    b.Navigation("PermisosDelegables");
                });
#pragma warning restore 612, 618
        }
    }
}
