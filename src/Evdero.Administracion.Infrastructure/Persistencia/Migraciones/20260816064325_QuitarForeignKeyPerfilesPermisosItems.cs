/*
 * Drops the database-level link between PerfilesPermisosItems.PerfilId and PerfilesPermisos, and
 * Down puts it back with cascade delete.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Evdero.Administracion.Infrastructure.Persistencia.Migraciones
{
    /// <inheritdoc />
    public partial class QuitarForeignKeyPerfilesPermisosItems : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // After this, the database no longer checks that an item's PerfilId matches an
            // existing profile, nor deletes items along with their profile.
            migrationBuilder.DropForeignKey(
                name: "FK_PerfilesPermisosItems_PerfilesPermisos_PerfilId",
                table: "PerfilesPermisosItems");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Recreates the constraint under the same name, so deleting a profile again deletes
            // its items.
            migrationBuilder.AddForeignKey(
                name: "FK_PerfilesPermisosItems_PerfilesPermisos_PerfilId",
                table: "PerfilesPermisosItems",
                column: "PerfilId",
                principalTable: "PerfilesPermisos",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }
    }
}
