/*
 * Changes four Sucursales columns so each stays NOT NULL and gains a database default, and Down
 * removes those defaults again without touching types, lengths or nullability. Its migration id
 * sorts before ActivarCrrSucursales, so EF applies this step before the table is promoted to a
 * CRR.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Evdero.MultiSucursal.Infrastructure.Persistencia.Migraciones
{
    /// <inheritdoc />
    public partial class MarcarSucursalesComoCrr : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // TenantId gets its default as raw SQL. The blob literal is written into the column
            // definition as it stands, so it must remain valid SQLite syntax.
            migrationBuilder.AlterColumn<byte[]>(
                name: "TenantId",
                table: "Sucursales",
                type: "BLOB",
                nullable: false,
                defaultValueSql: "X'00000000000000000000000000000000'",
                oldClrType: typeof(byte[]),
                oldType: "BLOB");

            // Nombre uses defaultValue rather than defaultValueSql, so EF renders the empty string
            // as a quoted literal. The 160 limit is repeated because AlterColumn restates the
            // whole column.
            migrationBuilder.AlterColumn<string>(
                name: "Nombre",
                table: "Sucursales",
                type: "TEXT",
                maxLength: 160,
                nullable: false,
                defaultValue: "",
                oldClrType: typeof(string),
                oldType: "TEXT",
                oldMaxLength: 160);

            // CreadoEn and ActualizadoEn both take the SQL default 0, matching
            // SucursalConfiguration.
            migrationBuilder.AlterColumn<long>(
                name: "CreadoEn",
                table: "Sucursales",
                type: "INTEGER",
                nullable: false,
                defaultValueSql: "0",
                oldClrType: typeof(long),
                oldType: "INTEGER");

            migrationBuilder.AlterColumn<long>(
                name: "ActualizadoEn",
                table: "Sucursales",
                type: "INTEGER",
                nullable: false,
                defaultValueSql: "0",
                oldClrType: typeof(long),
                oldType: "INTEGER");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down mirrors Up. Each column keeps its type and NOT NULL, but the former default is
            // passed only as oldDefaultValueSql or oldDefaultValue, so the resulting definition
            // has none.
            migrationBuilder.AlterColumn<byte[]>(
                name: "TenantId",
                table: "Sucursales",
                type: "BLOB",
                nullable: false,
                oldClrType: typeof(byte[]),
                oldType: "BLOB",
                oldDefaultValueSql: "X'00000000000000000000000000000000'");

            migrationBuilder.AlterColumn<string>(
                name: "Nombre",
                table: "Sucursales",
                type: "TEXT",
                maxLength: 160,
                nullable: false,
                oldClrType: typeof(string),
                oldType: "TEXT",
                oldMaxLength: 160,
                oldDefaultValue: "");

            // Rolling this back does not undo the CRR promotion. That step belongs to
            // ActivarCrrSucursales, whose Down is empty.
            migrationBuilder.AlterColumn<long>(
                name: "CreadoEn",
                table: "Sucursales",
                type: "INTEGER",
                nullable: false,
                oldClrType: typeof(long),
                oldType: "INTEGER",
                oldDefaultValueSql: "0");

            migrationBuilder.AlterColumn<long>(
                name: "ActualizadoEn",
                table: "Sucursales",
                type: "INTEGER",
                nullable: false,
                oldClrType: typeof(long),
                oldType: "INTEGER",
                oldDefaultValueSql: "0");
        }
    }
}
