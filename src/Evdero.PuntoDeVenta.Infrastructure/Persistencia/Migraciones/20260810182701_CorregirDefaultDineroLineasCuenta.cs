/*
 * Changes the SQL default of the required TEXT column PrecioBase in LineasCuenta from '0' to
 * '0|CRC' when applied, and restores '0' when rolled back, keeping its type and nullability.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;

#nullable disable

namespace Evdero.PuntoDeVenta.Infrastructure.Persistencia.Migraciones
{
    /// <inheritdoc />
    public partial class CorregirDefaultDineroLineasCuenta : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The old* arguments describe the column as it stands before this step; only the
            // default expression differs, and a default only affects inserts that omit PrecioBase.
            migrationBuilder.AlterColumn<string>(
                name: "PrecioBase",
                table: "LineasCuenta",
                type: "TEXT",
                nullable: false,
                defaultValueSql: "'0|CRC'",
                oldClrType: typeof(string),
                oldType: "TEXT",
                oldDefaultValueSql: "'0'");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Mirrors Up with the two defaults swapped, so reverting leaves the default at '0'
            // again.
            migrationBuilder.AlterColumn<string>(
                name: "PrecioBase",
                table: "LineasCuenta",
                type: "TEXT",
                nullable: false,
                defaultValueSql: "'0'",
                oldClrType: typeof(string),
                oldType: "TEXT",
                oldDefaultValueSql: "'0|CRC'");
        }
    }
}
