/*
 * Creates the module's first schema. Permisos is the catalogue and Usuarios holds the users of
 * every tenant. Two join tables tie a user to permission ids: one for held permissions, with a
 * Tipo and the granter, and one for delegable permissions, with who defined them. Ids are BLOB,
 * timestamps and counters INTEGER, and state names TEXT. Only the join tables have foreign keys,
 * both to Usuarios with cascade delete; their PermisoId points at Permisos without any constraint.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Evdero.Administracion.Infrastructure.Persistencia.Migraciones
{
    /// <summary>
    /// Migración inicial: catálogo de permisos, usuarios y sus ajustes y delegables, como los describe el modelo de
    /// <c>AgregarFotoPerfilUsuario</c> antes de su columna <c>FotoPerfil</c>.
    /// </summary>
    [DbContext(typeof(AdministracionDbContext))]
    [Migration("20260730120000_CrearUsuariosYPermisos")]
    public class CrearUsuariosYPermisos : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Catalogue rows. When Activo is false, TienePermisoAsync denies the permission even
            // to users whose matrix includes its id.
            migrationBuilder.CreateTable(
                name: "Permisos",
                columns: table => new
                {
                    Id = table.Column<byte[]>(type: "BLOB", nullable: false),
                    Activo = table.Column<bool>(type: "INTEGER", nullable: false),
                    ActualizadoEn = table.Column<long>(type: "INTEGER", nullable: false),
                    Codigo = table.Column<string>(type: "TEXT", maxLength: 100, nullable: false),
                    CreadoEn = table.Column<long>(type: "INTEGER", nullable: false),
                    Descripcion = table.Column<string>(type: "TEXT", maxLength: 256, nullable: false),
                    Modulo = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Permisos", x => x.Id);
                });

            // TenantId is a plain column in each row because the context applies no tenant filter,
            // so every lookup has to pass it. NivelAutoridad follows the rule in
            // ServicioAutorizacion: a lower number means more authority. Estado and EstadoDeseado
            // hold the state as text of at most 20 characters.
            migrationBuilder.CreateTable(
                name: "Usuarios",
                columns: table => new
                {
                    Id = table.Column<byte[]>(type: "BLOB", nullable: false),
                    ActualizadoEn = table.Column<long>(type: "INTEGER", nullable: false),
                    BloqueadoHasta = table.Column<long>(type: "INTEGER", nullable: true),
                    CreadoEn = table.Column<long>(type: "INTEGER", nullable: false),
                    CreadoPorUsuarioId = table.Column<byte[]>(type: "BLOB", nullable: true),
                    Estado = table.Column<string>(type: "TEXT", maxLength: 20, nullable: false),
                    EstadoDeseado = table.Column<string>(type: "TEXT", maxLength: 20, nullable: true),
                    IntentosFallidos = table.Column<int>(type: "INTEGER", nullable: false),
                    NivelAutoridad = table.Column<int>(type: "INTEGER", nullable: false),
                    NombreCompleto = table.Column<string>(type: "TEXT", maxLength: 128, nullable: false),
                    NombreRolPersonalizado = table.Column<string>(type: "TEXT", maxLength: 128, nullable: false),
                    NombreUsuario = table.Column<string>(type: "TEXT", maxLength: 64, nullable: false),
                    PinHash = table.Column<string>(type: "TEXT", maxLength: 256, nullable: false),
                    SucursalPrincipalId = table.Column<byte[]>(type: "BLOB", nullable: true),
                    TenantId = table.Column<byte[]>(type: "BLOB", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Usuarios", x => x.Id);
                });

            // One row per permission held by a user, with the kind stored as a plain integer in
            // Tipo and the granter in OtorgadoPorUsuarioId.
            migrationBuilder.CreateTable(
                name: "UsuariosPermisos",
                columns: table => new
                {
                    Id = table.Column<byte[]>(type: "BLOB", nullable: false),
                    OtorgadoPorUsuarioId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    PermisoId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    Tipo = table.Column<int>(type: "INTEGER", nullable: false),
                    UsuarioId = table.Column<byte[]>(type: "BLOB", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_UsuariosPermisos", x => x.Id);
                    // With cascade, deleting a user removes its permission rows too.
                    table.ForeignKey(
                        name: "FK_UsuariosPermisos_Usuarios_UsuarioId",
                        column: x => x.UsuarioId,
                        principalTable: "Usuarios",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Same shape as UsuariosPermisos but without Tipo, listing which permission ids a user
            // may pass on.
            migrationBuilder.CreateTable(
                name: "UsuariosPermisosDelegables",
                columns: table => new
                {
                    Id = table.Column<byte[]>(type: "BLOB", nullable: false),
                    DefinidoPorUsuarioId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    PermisoId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    UsuarioId = table.Column<byte[]>(type: "BLOB", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_UsuariosPermisosDelegables", x => x.Id);
                    table.ForeignKey(
                        name: "FK_UsuariosPermisosDelegables_Usuarios_UsuarioId",
                        column: x => x.UsuarioId,
                        principalTable: "Usuarios",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The database rejects a second permission with the same Codigo.
            migrationBuilder.CreateIndex(
                name: "IX_Permisos_Codigo",
                table: "Permisos",
                column: "Codigo",
                unique: true);

            // Non-unique, for reading the catalogue by module.
            migrationBuilder.CreateIndex(
                name: "IX_Permisos_Modulo",
                table: "Permisos",
                column: "Modulo");

            // A user name is unique within a tenant only, so the same NombreUsuario may exist in
            // two tenants.
            migrationBuilder.CreateIndex(
                name: "IX_Usuarios_TenantId_NombreUsuario",
                table: "Usuarios",
                columns: new[] { "TenantId", "NombreUsuario" },
                unique: true);

            // A user cannot hold the same permission twice, whatever its Tipo.
            migrationBuilder.CreateIndex(
                name: "IX_UsuariosPermisos_UsuarioId_PermisoId",
                table: "UsuariosPermisos",
                columns: new[] { "UsuarioId", "PermisoId" },
                unique: true);

            // Likewise, each permission is delegable to a given user at most once.
            migrationBuilder.CreateIndex(
                name: "IX_UsuariosPermisosDelegables_UsuarioId_PermisoId",
                table: "UsuariosPermisosDelegables",
                columns: new[] { "UsuarioId", "PermisoId" },
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Permisos has no dependents, so its position does not matter; the two join tables go
            // before Usuarios, which they reference.
            migrationBuilder.DropTable(name: "Permisos");
            migrationBuilder.DropTable(name: "UsuariosPermisos");
            migrationBuilder.DropTable(name: "UsuariosPermisosDelegables");
            migrationBuilder.DropTable(name: "Usuarios");
        }
    }
}
