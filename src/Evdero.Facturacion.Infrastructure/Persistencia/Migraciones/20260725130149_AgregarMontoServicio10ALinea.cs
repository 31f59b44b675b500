/*
 * Up adds a required text column MontoServicio10 to LineasComprobante, and Down drops it again.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Evdero.Facturacion.Infrastructure.Persistencia.Migraciones
{
    /// <inheritdoc />
    public partial class AgregarMontoServicio10ALinea : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is non-nullable, rows that already exist receive the default text
            // 0|CRC.
            migrationBuilder.AddColumn<string>(
                name: "MontoServicio10",
                table: "LineasComprobante",
                type: "TEXT",
                nullable: false,
                defaultValue: "0|CRC");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Any values stored in the column are lost here, and running Up again puts back only
            // the default.
            migrationBuilder.DropColumn(
                name: "MontoServicio10",
                table: "LineasComprobante");
        }
    }
}
