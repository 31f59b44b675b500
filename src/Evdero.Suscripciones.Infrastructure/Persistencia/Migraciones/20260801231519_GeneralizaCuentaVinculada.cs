/*
 * Moves CuentasVinculadas from Google-only columns to a general linked-account shape: Up renames
 * CorreoGoogle, makes IdGoogle optional, adds Metodo and FechaVencimientoLicencia, and then
 * backfills existing rows. The SQL update must run after both AddColumn calls because it writes to
 * the new columns. Down undoes the schema steps in reverse.
 */
using Evdero.Suscripciones.Infrastructure.Persistencia;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace Evdero.Suscripciones.Infrastructure.Persistencia.Migraciones
{
    [DbContext(typeof(SuscripcionesDbContext))]
    [Migration("20260801231519_GeneralizaCuentaVinculada")]
    public partial class GeneralizaCuentaVinculada : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // A rename keeps stored addresses, where dropping and re-adding the column would lose
            // them.
            migrationBuilder.RenameColumn(
                name: "CorreoGoogle",
                table: "CuentasVinculadas",
                newName: "Correo");

            // Only nullability changes here; the type and the 80-character limit stay as they
            // were.
            migrationBuilder.AlterColumn<string>(
                name: "IdGoogle",
                table: "CuentasVinculadas",
                type: "TEXT",
                maxLength: 80,
                nullable: true,
                oldClrType: typeof(string),
                oldType: "TEXT",
                oldMaxLength: 80);

            // The defaults of 0 and the empty string only satisfy NOT NULL for existing rows; the
            // closing SQL overwrites both values.
            migrationBuilder.AddColumn<long>(
                name: "FechaVencimientoLicencia",
                table: "CuentasVinculadas",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0L);

            migrationBuilder.AddColumn<string>(
                name: "Metodo",
                table: "CuentasVinculadas",
                type: "TEXT",
                maxLength: 20,
                nullable: false,
                defaultValue: "");

            // Las cuentas vinculadas existentes nacieron por Google: se registran como tal y pasan a
            // depender de una caducidad calculada a partir de su fecha de vinculación.
            migrationBuilder.Sql(
                "UPDATE CuentasVinculadas SET Metodo = 'Google', FechaVencimientoLicencia = FechaVinculacion + 315360000000000;");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The backfilled values are lost here; running Up again recomputes them from
            // FechaVinculacion.
            migrationBuilder.DropColumn(
                name: "FechaVencimientoLicencia",
                table: "CuentasVinculadas");

            migrationBuilder.DropColumn(
                name: "Metodo",
                table: "CuentasVinculadas");

            migrationBuilder.RenameColumn(
                name: "Correo",
                table: "CuentasVinculadas",
                newName: "CorreoGoogle");

            // Brings back the required IdGoogle column and declares an empty-string default for
            // it.
            migrationBuilder.AlterColumn<string>(
                name: "IdGoogle",
                table: "CuentasVinculadas",
                type: "TEXT",
                maxLength: 80,
                nullable: false,
                defaultValue: "",
                oldClrType: typeof(string),
                oldType: "TEXT",
                oldMaxLength: 80,
                oldNullable: true);
        }
    }
}
