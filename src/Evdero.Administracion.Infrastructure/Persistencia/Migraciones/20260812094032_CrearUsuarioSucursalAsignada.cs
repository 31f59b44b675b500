/*
 * Creates the UsuariosSucursalesAsignadas table, which links a user in Usuarios to a SucursalId
 * and records who made the assignment. Up builds the table, its cascading link to Usuarios and a
 * lookup index. Down drops the table.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Internal;
using Microsoft.EntityFrameworkCore.Storage.Json;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;


#nullable disable

namespace Evdero.Administracion.Infrastructure.Persistencia.Migraciones
{
    /// <inheritdoc />
    public partial class CrearUsuarioSucursalAsignada : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Ids are stored as byte blobs. The three reference columns are non-null but have a
            // SQL default, so an insert that omits one still succeeds.
            migrationBuilder.CreateTable(
                name: "UsuariosSucursalesAsignadas",
                columns: table => new
                {
                    Id = table.Column<byte[]>(type: "BLOB", nullable: false),
                    UsuarioId = table.Column<byte[]>(type: "BLOB", nullable: false, defaultValueSql: "X'00000000000000000000000000000000'"),
                    SucursalId = table.Column<byte[]>(type: "BLOB", nullable: false, defaultValueSql: "X'00000000000000000000000000000000'"),
                    AsignadoPorUsuarioId = table.Column<byte[]>(type: "BLOB", nullable: false, defaultValueSql: "X'00000000000000000000000000000000'")
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_UsuariosSucursalesAsignadas", x => x.Id);
                    // Only UsuarioId is checked against another table; SucursalId and
                    // AsignadoPorUsuarioId are not. Deleting a user deletes their assignment rows.
                    table.ForeignKey(
                        name: "FK_UsuariosSucursalesAsignadas_Usuarios_UsuarioId",
                        column: x => x.UsuarioId,
                        principalTable: "Usuarios",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The index is not unique, so it serves lookups by user, or by user and SucursalId,
            // without stopping a pair from being stored twice.
            migrationBuilder.CreateIndex(
                name: "IX_UsuariosSucursalesAsignadas_UsuarioId_SucursalId",
                table: "UsuariosSucursalesAsignadas",
                columns: new[] { "UsuarioId", "SucursalId" });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes its index and foreign key, so no separate steps are
            // needed.
            migrationBuilder.DropTable(
                name: "UsuariosSucursalesAsignadas");
        }
    }
}
