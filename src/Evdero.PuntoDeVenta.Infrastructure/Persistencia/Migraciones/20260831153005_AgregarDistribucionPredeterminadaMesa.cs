/*
 * Adds two nullable REAL columns, PosicionPredeterminadaX and PosicionPredeterminadaY, to the
 * Mesas table, and drops them again on rollback. They match the double? properties on Mesa in the
 * target model.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Evdero.PuntoDeVenta.Infrastructure.Persistencia.Migraciones
{
    /// <inheritdoc />
    public partial class AgregarDistribucionPredeterminadaMesa : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is nullable with no default, so rows already in Mesas get NULL and need
            // no backfill value.
            migrationBuilder.AddColumn<double>(
                name: "PosicionPredeterminadaX",
                table: "Mesas",
                type: "REAL",
                nullable: true);

            migrationBuilder.AddColumn<double>(
                name: "PosicionPredeterminadaY",
                table: "Mesas",
                type: "REAL",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down removes both columns that Up adds, so any positions stored in them are lost on
            // rollback.
            migrationBuilder.DropColumn(
                name: "PosicionPredeterminadaX",
                table: "Mesas");

            migrationBuilder.DropColumn(
                name: "PosicionPredeterminadaY",
                table: "Mesas");
        }
    }
}
