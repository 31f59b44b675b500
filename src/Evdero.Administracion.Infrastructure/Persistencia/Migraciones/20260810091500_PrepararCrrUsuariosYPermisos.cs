/*
 * Reshapes the module's four tables for replication in three steps. First, the two foreign keys to
 * Usuarios and the four unique indexes are dropped. Next, every required column gets a database
 * default. Last, the same four indexes are recreated under their old names, now without
 * uniqueness. Because the names are reused, each unique index must be dropped before its plain
 * replacement can be created. BuildTargetModel describes the resulting model. As a result, the
 * database no longer enforces permission-code or per-tenant user-name uniqueness, duplicate
 * user-permission pairs, or cascade delete from users.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Evdero.Administracion.Infrastructure.Persistencia.Migraciones
{
    /// <summary>
    /// Prepara las tablas de usuarios y permisos para CR-SQLite (<c>ActivarCrrUsuariosYPermisos</c>): quita las claves
    /// foráneas y los índices únicos, y da un valor por defecto a cada columna obligatoria.
    /// </summary>
    [DbContext(typeof(AdministracionDbContext))]
    [Migration("20260810091500_PrepararCrrUsuariosYPermisos")]
    public class PrepararCrrUsuariosYPermisos : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // On SQLite, Entity Framework drops a foreign key by rebuilding the table. After this,
            // deleting a Usuarios row leaves its UsuariosPermisos and UsuariosPermisosDelegables
            // rows in place, and a join row may name a user id that has no row.
            migrationBuilder.DropForeignKey(name: "FK_UsuariosPermisos_Usuarios_UsuarioId", table: "UsuariosPermisos");
            migrationBuilder.DropForeignKey(name: "FK_UsuariosPermisosDelegables_Usuarios_UsuarioId", table: "UsuariosPermisosDelegables");

            // From here the database accepts two permissions with the same Codigo, two users with
            // the same name in one tenant, and repeated user-permission pairs in either join
            // table.
            migrationBuilder.DropIndex(name: "IX_Permisos_Codigo", table: "Permisos");
            migrationBuilder.DropIndex(name: "IX_Usuarios_TenantId_NombreUsuario", table: "Usuarios");
            migrationBuilder.DropIndex(name: "IX_UsuariosPermisos_UsuarioId_PermisoId", table: "UsuariosPermisos");
            migrationBuilder.DropIndex(name: "IX_UsuariosPermisosDelegables_UsuarioId_PermisoId", table: "UsuariosPermisosDelegables");

            // Each AlterColumn keeps type, length and nullability and only adds a default, so
            // stored data is unchanged. What changes is the value a row gets when an insert leaves
            // the column out. Activo defaults to false, so a permission row created that way is
            // inactive, and TienePermisoAsync grants nothing through it.
            migrationBuilder.AlterColumn<bool>(name: "Activo", table: "Permisos", type: "INTEGER", nullable: false, defaultValue: false,
                oldClrType: typeof(bool), oldType: "INTEGER");
            // Timestamps default to 0, written as SQL text; the stored integer is the same as with
            // a CLR default value.
            migrationBuilder.AlterColumn<long>(name: "ActualizadoEn", table: "Permisos", type: "INTEGER", nullable: false, defaultValueSql: "0",
                oldClrType: typeof(long), oldType: "INTEGER");
            // Each required text column gets a literal default, so NOT NULL holds for rows
            // inserted without it.
            migrationBuilder.AlterColumn<string>(name: "Codigo", table: "Permisos", type: "TEXT", maxLength: 100, nullable: false, defaultValue: "",
                oldClrType: typeof(string), oldType: "TEXT", oldMaxLength: 100);
            migrationBuilder.AlterColumn<long>(name: "CreadoEn", table: "Permisos", type: "INTEGER", nullable: false, defaultValueSql: "0",
                oldClrType: typeof(long), oldType: "INTEGER");
            migrationBuilder.AlterColumn<string>(name: "Descripcion", table: "Permisos", type: "TEXT", maxLength: 256, nullable: false, defaultValue: "",
                oldClrType: typeof(string), oldType: "TEXT", oldMaxLength: 256);
            migrationBuilder.AlterColumn<string>(name: "Modulo", table: "Permisos", type: "TEXT", maxLength: 50, nullable: false, defaultValue: "",
                oldClrType: typeof(string), oldType: "TEXT", oldMaxLength: 50);
            migrationBuilder.AlterColumn<long>(name: "ActualizadoEn", table: "Usuarios", type: "INTEGER", nullable: false, defaultValueSql: "0",
                oldClrType: typeof(long), oldType: "INTEGER");
            migrationBuilder.AlterColumn<long>(name: "CreadoEn", table: "Usuarios", type: "INTEGER", nullable: false, defaultValueSql: "0",
                oldClrType: typeof(long), oldType: "INTEGER");
            // The default is quoted because defaultValueSql goes into the table definition as SQL
            // text. A user row that takes this default is not Activo, so VerificarYAutenticar
            // answers ADMIN.CREDENCIALES_INVALIDAS for it and AutorizarEjecutorAsync answers
            // ADMIN.USUARIO_INACTIVO.
            migrationBuilder.AlterColumn<string>(name: "Estado", table: "Usuarios", type: "TEXT", maxLength: 20, nullable: false, defaultValueSql: "'Inactivo'",
                oldClrType: typeof(string), oldType: "TEXT", oldMaxLength: 20);
            migrationBuilder.AlterColumn<int>(name: "IntentosFallidos", table: "Usuarios", type: "INTEGER", nullable: false, defaultValue: 0,
                oldClrType: typeof(int), oldType: "INTEGER");
            // int.MaxValue is the least authority a user can have, since lower numbers mean more.
            // With an executor at int.MaxValue, PuedeGestionarA evaluates int.MaxValue <
            // objetivo.NivelAutoridad, which is false for every target. Such a user can still be
            // managed by anyone with a lower number.
            migrationBuilder.AlterColumn<int>(name: "NivelAutoridad", table: "Usuarios", type: "INTEGER", nullable: false, defaultValue: int.MaxValue,
                oldClrType: typeof(int), oldType: "INTEGER");
            migrationBuilder.AlterColumn<string>(name: "NombreCompleto", table: "Usuarios", type: "TEXT", maxLength: 128, nullable: false, defaultValue: "",
                oldClrType: typeof(string), oldType: "TEXT", oldMaxLength: 128);
            migrationBuilder.AlterColumn<string>(name: "NombreRolPersonalizado", table: "Usuarios", type: "TEXT", maxLength: 128, nullable: false, defaultValue: "",
                oldClrType: typeof(string), oldType: "TEXT", oldMaxLength: 128);
            migrationBuilder.AlterColumn<string>(name: "NombreUsuario", table: "Usuarios", type: "TEXT", maxLength: 64, nullable: false, defaultValue: "",
                oldClrType: typeof(string), oldType: "TEXT", oldMaxLength: 64);
            migrationBuilder.AlterColumn<string>(name: "PinHash", table: "Usuarios", type: "TEXT", maxLength: 256, nullable: false, defaultValue: "",
                oldClrType: typeof(string), oldType: "TEXT", oldMaxLength: 256);
            // Each id column gets a fixed blob literal as its default; like the other defaults, it
            // applies only when an insert omits the column.
            migrationBuilder.AlterColumn<byte[]>(name: "TenantId", table: "Usuarios", type: "BLOB", nullable: false, defaultValueSql: "X'00000000000000000000000000000000'",
                oldClrType: typeof(byte[]), oldType: "BLOB");
            migrationBuilder.AlterColumn<byte[]>(name: "OtorgadoPorUsuarioId", table: "UsuariosPermisos", type: "BLOB", nullable: false, defaultValueSql: "X'00000000000000000000000000000000'",
                oldClrType: typeof(byte[]), oldType: "BLOB");
            migrationBuilder.AlterColumn<byte[]>(name: "PermisoId", table: "UsuariosPermisos", type: "BLOB", nullable: false, defaultValueSql: "X'00000000000000000000000000000000'",
                oldClrType: typeof(byte[]), oldType: "BLOB");
            // Tipo defaults to the integer 2, here and in BuildTargetModel below; the two places
            // must keep the same value.
            migrationBuilder.AlterColumn<int>(name: "Tipo", table: "UsuariosPermisos", type: "INTEGER", nullable: false, defaultValue: 2,
                oldClrType: typeof(int), oldType: "INTEGER");
            migrationBuilder.AlterColumn<byte[]>(name: "UsuarioId", table: "UsuariosPermisos", type: "BLOB", nullable: false, defaultValueSql: "X'00000000000000000000000000000000'",
                oldClrType: typeof(byte[]), oldType: "BLOB");
            migrationBuilder.AlterColumn<byte[]>(name: "DefinidoPorUsuarioId", table: "UsuariosPermisosDelegables", type: "BLOB", nullable: false, defaultValueSql: "X'00000000000000000000000000000000'",
                oldClrType: typeof(byte[]), oldType: "BLOB");
            migrationBuilder.AlterColumn<byte[]>(name: "PermisoId", table: "UsuariosPermisosDelegables", type: "BLOB", nullable: false, defaultValueSql: "X'00000000000000000000000000000000'",
                oldClrType: typeof(byte[]), oldType: "BLOB");
            migrationBuilder.AlterColumn<byte[]>(name: "UsuarioId", table: "UsuariosPermisosDelegables", type: "BLOB", nullable: false, defaultValueSql: "X'00000000000000000000000000000000'",
                oldClrType: typeof(byte[]), oldType: "BLOB");

            // Recreated under the original names as plain indexes, so lookups by Codigo, by tenant
            // and user name, and by user and permission stay indexed.
            migrationBuilder.CreateIndex(name: "IX_Permisos_Codigo", table: "Permisos", column: "Codigo");
            migrationBuilder.CreateIndex(name: "IX_Usuarios_TenantId_NombreUsuario", table: "Usuarios", columns: new[] { "TenantId", "NombreUsuario" });
            migrationBuilder.CreateIndex(name: "IX_UsuariosPermisos_UsuarioId_PermisoId", table: "UsuariosPermisos", columns: new[] { "UsuarioId", "PermisoId" });
            migrationBuilder.CreateIndex(name: "IX_UsuariosPermisosDelegables_UsuarioId_PermisoId", table: "UsuariosPermisosDelegables", columns: new[] { "UsuarioId", "PermisoId" });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Como ActivarCrrUsuariosYPermisos: una tabla replicada no vuelve a tener claves foráneas ni índices únicos.
        }

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // Records which Entity Framework version produced this model description.
            modelBuilder.HasAnnotation("ProductVersion", "10.0.9");

            // Entities are named by string and properties appear with their stored types, so Ulid
            // ids are byte[] here. On SQLite, the table rebuilds that Up triggers are generated
            // from this model, so it has to list every column the tables hold at this point,
            // FotoPerfil included.
            modelBuilder.Entity("Evdero.Administracion.Domain.Permiso", b =>
                {
                    b.Property<byte[]>("Id")
                        .HasColumnType("BLOB");

                    // ValueGeneratedOnAdd with HasDefaultValue mirrors a default added in Up. For
                    // such a property, Entity Framework leaves the column out of the INSERT when
                    // the entity holds the CLR default (false, 0 or null) and lets the database
                    // fill it; any other value is sent as is.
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

            // The nullable columns of Usuarios (BloqueadoHasta, CreadoPorUsuarioId, EstadoDeseado,
            // SucursalPrincipalId and FotoPerfil) carry no default, because an omitted value is
            // simply stored as null.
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

                    // Given as SQL because the default is a quoted text literal; it matches the
                    // 'Inactivo' that Up sets.
                    b.Property<string>("Estado")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(20)
                        .HasColumnType("TEXT")
                        .HasDefaultValueSql("'Inactivo'");

                    b.Property<string>("EstadoDeseado")
                        .HasMaxLength(20)
                        .HasColumnType("TEXT");

                    // Optional blob with no default; FotoPerfil is part of the model at this
                    // point, alongside the columns created with the table.
                    b.Property<byte[]>("FotoPerfil")
                        .HasColumnType("BLOB");

                    b.Property<int>("IntentosFallidos")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasDefaultValue(0);

                    // Kept in step with the int.MaxValue default that Up gives this column.
                    b.Property<int>("NivelAutoridad")
                        .ValueGeneratedOnAdd()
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

                    // Plain index matching the one Up recreates. HasIndex has no IsUnique, so
                    // uniqueness is gone from the model as well as from the database.
                    b.HasIndex("TenantId", "NombreUsuario");

                    b.ToTable("Usuarios", (string)null);
                });

            // The join entities declare no relationship to Usuario here, consistent with the
            // foreign keys dropped in Up.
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

                    // Same default of 2 as in Up.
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

                    // Still indexed by user and permission for lookups, but no longer unique, so
                    // the same pair may appear more than once.
                    b.HasIndex("UsuarioId", "PermisoId");

                    b.ToTable("UsuariosPermisosDelegables", (string)null);
                });

#pragma warning restore 612, 618
        }
    }
}
