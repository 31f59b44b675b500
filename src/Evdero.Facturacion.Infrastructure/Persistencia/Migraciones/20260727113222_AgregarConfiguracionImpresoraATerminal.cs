/*
 * Adds the printer settings of a fiscal terminal as six flattened Impresora_* columns on
 * TerminalesFiscales, and Down drops the same six. Up and Down touch only that table, so other
 * tables are unchanged. Every non-null column gets a default, so rows that exist before the
 * migration receive a value rather than failing the NOT NULL constraint. The two text columns are
 * nullable and get no default, so existing rows hold null there.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Evdero.Facturacion.Infrastructure.Persistencia.Migraciones
{
    /// <inheritdoc />
    public partial class AgregarConfiguracionImpresoraATerminal : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing terminals get false, because the snapshot maps Impresora as a required
            // complex property whose bool column cannot be null.
            migrationBuilder.AddColumn<bool>(
                name: "Impresora_AbrirCajonAlCobrarEfectivo",
                table: "TerminalesFiscales",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);

            // Existing rows are filled with 0, which is a placeholder. No real paper width is
            // configured by this migration.
            migrationBuilder.AddColumn<int>(
                name: "Impresora_ColumnasPapel",
                table: "TerminalesFiscales",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<string>(
                name: "Impresora_DireccionIp",
                table: "TerminalesFiscales",
                type: "TEXT",
                maxLength: 45,
                nullable: true);

            // As with ColumnasPapel, 0 is only the fill value for existing rows.
            migrationBuilder.AddColumn<int>(
                name: "Impresora_PuertoRed",
                table: "TerminalesFiscales",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<string>(
                name: "Impresora_PuertoUsb",
                table: "TerminalesFiscales",
                type: "TEXT",
                maxLength: 32,
                nullable: true);

            // Stored as an integer. Existing rows get 0, whatever enum member 0 maps to in the
            // domain type.
            migrationBuilder.AddColumn<int>(
                name: "Impresora_TipoConexion",
                table: "TerminalesFiscales",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping these columns discards any printer settings saved after Up ran. Rolling
            // back and then reapplying brings back only the defaults.
            migrationBuilder.DropColumn(
                name: "Impresora_AbrirCajonAlCobrarEfectivo",
                table: "TerminalesFiscales");

            migrationBuilder.DropColumn(
                name: "Impresora_ColumnasPapel",
                table: "TerminalesFiscales");

            migrationBuilder.DropColumn(
                name: "Impresora_DireccionIp",
                table: "TerminalesFiscales");

            migrationBuilder.DropColumn(
                name: "Impresora_PuertoRed",
                table: "TerminalesFiscales");

            migrationBuilder.DropColumn(
                name: "Impresora_PuertoUsb",
                table: "TerminalesFiscales");

            migrationBuilder.DropColumn(
                name: "Impresora_TipoConexion",
                table: "TerminalesFiscales");
        }
    }
}
