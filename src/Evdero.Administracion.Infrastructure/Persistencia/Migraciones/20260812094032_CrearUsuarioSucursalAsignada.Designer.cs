using Evdero.Administracion.Infrastructure.Persistencia;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace Evdero.Administracion.Infrastructure.Persistencia.Migraciones
{
    [DbContext(typeof(AdministracionDbContext))]
    [Migration("20260812094032_CrearUsuarioSucursalAsignada")]
    partial class CrearUsuarioSucursalAsignada
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder.HasAnnotation("ProductVersion", "10.0.9");

            modelBuilder.Entity("Evdero.Administracion.Domain.Permiso", b =>
                {
                    b.Property<byte[]>("Id")
                        .HasColumnType("BLOB");

                    b.Property<bool>("Activo")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasDefaultValue(false);

                    b.Property<long>("ActualizadoEn")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasDefaultValueSql("0");

                    b.Property<string>("Codigo")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(100)
                        .HasColumnType("TEXT")
                        .HasDefaultValue("");

                    b.Property<long>("CreadoEn")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasDefaultValueSql("0");

                    b.Property<string>("Descripcion")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(256)
                        .HasColumnType("TEXT")
                        .HasDefaultValue("");

                    b.Property<string>("Modulo")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasDefaultValue("");

                    b.HasKey("Id");

                    b.HasIndex("Codigo");

                    b.HasIndex("Modulo");

                    b.ToTable("Permisos", (string)null);
                });

            modelBuilder.Entity("Evdero.Administracion.Domain.Usuario", b =>
                {
                    b.Property<byte[]>("Id")
                        .HasColumnType("BLOB");

                    b.Property<long>("ActualizadoEn")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasDefaultValueSql("0");

                    b.Property<long?>("BloqueadoHasta")
                        .HasColumnType("INTEGER");

                    b.Property<long>("CreadoEn")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasDefaultValueSql("0");

                    b.Property<byte[]>("CreadoPorUsuarioId")
                        .HasColumnType("BLOB");

                    b.Property<string>("Estado")
                        .IsRequired()
                        .HasMaxLength(20)
                        .HasColumnType("TEXT")
                        .HasDefaultValueSql("'Inactivo'");

                    b.Property<string>("EstadoDeseado")
                        .HasMaxLength(20)
                        .HasColumnType("TEXT");

                    b.Property<byte[]>("FotoPerfil")
                        .HasColumnType("BLOB");

                    b.Property<int>("IntentosFallidos")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasDefaultValue(0);

                    b.Property<int>("NivelAutoridad")
                        .HasColumnType("INTEGER")
                        .HasDefaultValue(int.MaxValue);

                    b.Property<string>("NombreCompleto")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(128)
                        .HasColumnType("TEXT")
                        .HasDefaultValue("");

                    b.Property<string>("NombreRolPersonalizado")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(128)
                        .HasColumnType("TEXT")
                        .HasDefaultValue("");

                    b.Property<string>("NombreUsuario")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(64)
                        .HasColumnType("TEXT")
                        .HasDefaultValue("");

                    b.Property<string>("PinHash")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(256)
                        .HasColumnType("TEXT")
                        .HasDefaultValue("");

                    b.Property<byte[]>("SucursalPrincipalId")
                        .HasColumnType("BLOB");

                    b.Property<byte[]>("TenantId")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("BLOB")
                        .HasDefaultValueSql("X'00000000000000000000000000000000'");

                    b.HasKey("Id");

                    b.HasIndex("TenantId", "NombreUsuario");

                    b.ToTable("Usuarios", (string)null);
                });

            modelBuilder.Entity("Evdero.Administracion.Domain.UsuarioPermiso", b =>
                {
                    b.Property<byte[]>("Id")
                        .HasColumnType("BLOB");

                    b.Property<byte[]>("OtorgadoPorUsuarioId")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("BLOB")
                        .HasDefaultValueSql("X'00000000000000000000000000000000'");

                    b.Property<byte[]>("PermisoId")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("BLOB")
                        .HasDefaultValueSql("X'00000000000000000000000000000000'");

                    b.Property<int>("Tipo")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasDefaultValue(2);

                    b.Property<byte[]>("UsuarioId")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("BLOB")
                        .HasDefaultValueSql("X'00000000000000000000000000000000'");

                    b.HasKey("Id");

                    b.HasIndex("UsuarioId", "PermisoId");

                    b.ToTable("UsuariosPermisos", (string)null);
                });

            modelBuilder.Entity("Evdero.Administracion.Domain.UsuarioPermisoDelegable", b =>
                {
                    b.Property<byte[]>("Id")
                        .HasColumnType("BLOB");

                    b.Property<byte[]>("DefinidoPorUsuarioId")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("BLOB")
                        .HasDefaultValueSql("X'00000000000000000000000000000000'");

                    b.Property<byte[]>("PermisoId")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("BLOB")
                        .HasDefaultValueSql("X'00000000000000000000000000000000'");

                    b.Property<byte[]>("UsuarioId")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("BLOB")
                        .HasDefaultValueSql("X'00000000000000000000000000000000'");

                    b.HasKey("Id");

                    b.HasIndex("UsuarioId", "PermisoId");

                    b.ToTable("UsuariosPermisosDelegables", (string)null);
                });

            modelBuilder.Entity("Evdero.Administracion.Domain.UsuarioSucursalAsignada", b =>
                {
                    b.Property<byte[]>("Id")
                        .HasColumnType("BLOB");

                    b.Property<byte[]>("AsignadoPorUsuarioId")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("BLOB")
                        .HasDefaultValueSql("X'00000000000000000000000000000000'");

                    b.Property<byte[]>("SucursalId")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("BLOB")
                        .HasDefaultValueSql("X'00000000000000000000000000000000'");

                    b.Property<byte[]>("UsuarioId")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("BLOB")
                        .HasDefaultValueSql("X'00000000000000000000000000000000'");

                    b.HasKey("Id");

                    b.HasIndex("UsuarioId", "SucursalId");

                    b.ToTable("UsuariosSucursalesAsignadas", (string)null);
                });

            modelBuilder.Entity("Evdero.Administracion.Domain.UsuarioPermiso", b =>
                {
                    b.HasOne("Evdero.Administracion.Domain.Usuario", null)
                        .WithMany("AjustesPuntuales")
                        .HasForeignKey("UsuarioId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("Evdero.Administracion.Domain.UsuarioPermisoDelegable", b =>
                {
                    b.HasOne("Evdero.Administracion.Domain.Usuario", null)
                        .WithMany("PermisosDelegables")
                        .HasForeignKey("UsuarioId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("Evdero.Administracion.Domain.UsuarioSucursalAsignada", b =>
                {
                    b.HasOne("Evdero.Administracion.Domain.Usuario", null)
                        .WithMany("SucursalesAsignadas")
                        .HasForeignKey("UsuarioId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("Evdero.Administracion.Domain.Usuario", b =>
                {
                    b.Navigation("AjustesPuntuales");

                    b.Navigation("PermisosDelegables");

                    b.Navigation("SucursalesAsignadas");
                });
#pragma warning restore 612, 618
        }
    }
}
