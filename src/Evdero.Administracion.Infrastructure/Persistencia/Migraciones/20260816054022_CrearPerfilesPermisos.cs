/*
 * Creates two tables, PerfilesPermisos for named profiles keyed by TenantId and
 * PerfilesPermisosItems for rows linking a profile to a PermisoId, plus one lookup index on each,
 * and Down removes both tables. Items reference their profile through PerfilId with cascade
 * delete, so the parent table must exist before the child and must outlive it when rolling back.
 */
#nullable disable
using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Evdero.Administracion.Infrastructure.Persistencia.Migraciones
{
    /// <inheritdoc />
    public partial class CrearPerfilesPermisos : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Created first so the foreign key declared on PerfilesPermisosItems has its principal
            // table available.
            migrationBuilder.CreateTable(
                name: "PerfilesPermisos",
                columns: table => new
                {
                    Id = table.Column<byte[]>(type: "BLOB", nullable: false),
                    TenantId = table.Column<byte[]>(type: "BLOB", nullable: false, defaultValueSql: "X'00000000000000000000000000000000'"),
                    Nombre = table.Column<string>(type: "TEXT", maxLength: 128, nullable: false, defaultValue: ""),
                    CreadoEn = table.Column<long>(type: "INTEGER", nullable: false, defaultValueSql: "0"),
                    ActualizadoEn = table.Column<long>(type: "INTEGER", nullable: false, defaultValueSql: "0")
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PerfilesPermisos", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "PerfilesPermisosItems",
                columns: table => new
                {
                    Id = table.Column<byte[]>(type: "BLOB", nullable: false),
                    PerfilId = table.Column<byte[]>(type: "BLOB", nullable: false, defaultValueSql: "X'00000000000000000000000000000000'"),
                    PermisoId = table.Column<byte[]>(type: "BLOB", nullable: false, defaultValueSql: "X'00000000000000000000000000000000'")
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PerfilesPermisosItems", x => x.Id);
                    // With cascade, deleting a PerfilesPermisos row also deletes every item row
                    // whose PerfilId matches its Id.
                    table.ForeignKey(
                        name: "FK_PerfilesPermisosItems_PerfilesPermisos_PerfilId",
                        column: x => x.PerfilId,
                        principalTable: "PerfilesPermisos",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Both indexes are non-unique, so duplicate (TenantId, Nombre) or (PerfilId,
            // PermisoId) pairs are not rejected at this level.
            migrationBuilder.CreateIndex(
                name: "IX_PerfilesPermisos_TenantId_Nombre",
                table: "PerfilesPermisos",
                columns: new[] { "TenantId", "Nombre" });

            migrationBuilder.CreateIndex(
                name: "IX_PerfilesPermisosItems_PerfilId_PermisoId",
                table: "PerfilesPermisosItems",
                columns: new[] { "PerfilId", "PermisoId" });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Reverses the creation order of Up, child before parent, so the foreign key never
            // points at a table that is already gone.
            migrationBuilder.DropTable(
                name: "PerfilesPermisosItems");

            migrationBuilder.DropTable(
                name: "PerfilesPermisos");
        }
    }
}
