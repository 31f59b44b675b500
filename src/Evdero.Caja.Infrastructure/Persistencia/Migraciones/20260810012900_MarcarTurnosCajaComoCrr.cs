/*
 * Prepares the TurnosCaja table for replication by changing constraints only, not data or types.
 * Up first drops both indexes. It then gives each listed NOT NULL column a default, keeping its
 * type, length, precision and nullability, so a row inserted without that column still satisfies
 * NOT NULL. Finally it recreates both indexes as non-unique, and the CajaId index keeps its
 * filter. Down runs the same three steps in reverse shape: it drops the indexes, removes each
 * default by naming it as the old one, and recreates both indexes as unique.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Evdero.Caja.Infrastructure.Persistencia.Migraciones
{
    /// <summary>Prepara <c>TurnosCaja</c> para cr-sqlite antes de convertirla en CRR: toda columna NOT NULL
    /// lleva valor por defecto y los índices dejan de ser únicos.</summary>
    public partial class MarcarTurnosCajaComoCrr : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // EF cannot switch an index between unique and non-unique in place, so both indexes
            // are dropped here and recreated at the end of Up with the new definition.
            migrationBuilder.DropIndex(
                name: "IX_TurnosCaja_CajaId",
                table: "TurnosCaja");

            migrationBuilder.DropIndex(
                name: "IX_TurnosCaja_TenantId_NumeroTurno",
                table: "TurnosCaja");

            // Only the default is new; type and NOT NULL are restated because AlterColumn
            // describes the whole target column, and oldClrType and oldType let EF compare against
            // the current one.
            migrationBuilder.AlterColumn<byte[]>(
                name: "UsuarioAperturaId",
                table: "TurnosCaja",
                type: "BLOB",
                nullable: false,
                defaultValueSql: "X'00000000000000000000000000000000'",
                oldClrType: typeof(byte[]),
                oldType: "BLOB");

            // The decimal is stored as TEXT, so its default is written as a quoted SQL literal.
            // Precision 10 and scale 4 are repeated on both sides so the altered column keeps
            // them.
            migrationBuilder.AlterColumn<decimal>(
                name: "TipoCambioApertura",
                table: "TurnosCaja",
                type: "TEXT",
                precision: 10,
                scale: 4,
                nullable: false,
                defaultValueSql: "'0'",
                oldClrType: typeof(decimal),
                oldType: "TEXT",
                oldPrecision: 10,
                oldScale: 4);

            // TenantId is half of the composite index rebuilt below, so it now has a default like
            // the other key columns.
            migrationBuilder.AlterColumn<byte[]>(
                name: "TenantId",
                table: "TurnosCaja",
                type: "BLOB",
                nullable: false,
                defaultValueSql: "X'00000000000000000000000000000000'",
                oldClrType: typeof(byte[]),
                oldType: "BLOB");

            migrationBuilder.AlterColumn<byte[]>(
                name: "SucursalId",
                table: "TurnosCaja",
                type: "BLOB",
                nullable: false,
                defaultValueSql: "X'00000000000000000000000000000000'",
                oldClrType: typeof(byte[]),
                oldType: "BLOB");

            // Unlike its neighbours, this default is given with defaultValue, a CLR value that EF
            // renders as a literal, instead of raw SQL. maxLength 64 is restated so it survives
            // the change.
            migrationBuilder.AlterColumn<string>(
                name: "NumeroTurno",
                table: "TurnosCaja",
                type: "TEXT",
                maxLength: 64,
                nullable: false,
                defaultValue: "",
                oldClrType: typeof(string),
                oldType: "TEXT",
                oldMaxLength: 64);

            // The model maps this amount as a string, so its default is the same quoted '0' SQL
            // text used for the decimal column above.
            migrationBuilder.AlterColumn<string>(
                name: "FondoInicialUsd",
                table: "TurnosCaja",
                type: "TEXT",
                nullable: false,
                defaultValueSql: "'0'",
                oldClrType: typeof(string),
                oldType: "TEXT");

            migrationBuilder.AlterColumn<string>(
                name: "FondoInicialCrc",
                table: "TurnosCaja",
                type: "TEXT",
                nullable: false,
                defaultValueSql: "'0'",
                oldClrType: typeof(string),
                oldType: "TEXT");

            // The long columns stored as INTEGER (FechaApertura, CreadoEn, ActualizadoEn) all get
            // the SQL default 0.
            migrationBuilder.AlterColumn<long>(
                name: "FechaApertura",
                table: "TurnosCaja",
                type: "INTEGER",
                nullable: false,
                defaultValueSql: "0",
                oldClrType: typeof(long),
                oldType: "INTEGER");

            // Estado takes its default as a CLR int, so whatever row omits it is stored with that
            // state value; the filtered index below reads this column.
            migrationBuilder.AlterColumn<int>(
                name: "Estado",
                table: "TurnosCaja",
                type: "INTEGER",
                nullable: false,
                defaultValue: 2,
                oldClrType: typeof(int),
                oldType: "INTEGER");

            migrationBuilder.AlterColumn<long>(
                name: "CreadoEn",
                table: "TurnosCaja",
                type: "INTEGER",
                nullable: false,
                defaultValueSql: "0",
                oldClrType: typeof(long),
                oldType: "INTEGER");

            // A bool is stored as INTEGER in SQLite; the provider renders the false default as the
            // matching integer literal.
            migrationBuilder.AlterColumn<bool>(
                name: "ConformeApertura",
                table: "TurnosCaja",
                type: "INTEGER",
                nullable: false,
                defaultValue: false,
                oldClrType: typeof(bool),
                oldType: "INTEGER");

            migrationBuilder.AlterColumn<byte[]>(
                name: "CajaId",
                table: "TurnosCaja",
                type: "BLOB",
                nullable: false,
                defaultValueSql: "X'00000000000000000000000000000000'",
                oldClrType: typeof(byte[]),
                oldType: "BLOB");

            migrationBuilder.AlterColumn<long>(
                name: "ActualizadoEn",
                table: "TurnosCaja",
                type: "INTEGER",
                nullable: false,
                defaultValueSql: "0",
                oldClrType: typeof(long),
                oldType: "INTEGER");

            // This index is recreated with its filter but without unique. It still covers rows
            // whose Estado is 1 or 3, but it no longer rejects a second such row for the same
            // CajaId.
            migrationBuilder.CreateIndex(
                name: "IX_TurnosCaja_CajaId",
                table: "TurnosCaja",
                column: "CajaId",
                filter: "\"Estado\" IN (1, 3)");

            // Also non-unique now: two rows may share TenantId and NumeroTurno after Up, and the
            // new NumeroTurno default makes that easier.
            migrationBuilder.CreateIndex(
                name: "IX_TurnosCaja_TenantId_NumeroTurno",
                table: "TurnosCaja",
                columns: new[] { "TenantId", "NumeroTurno" });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down drops the indexes before altering columns for the same reason Up does: they are
            // recreated at the end with unique set again.
            migrationBuilder.DropIndex(
                name: "IX_TurnosCaja_CajaId",
                table: "TurnosCaja");

            migrationBuilder.DropIndex(
                name: "IX_TurnosCaja_TenantId_NumeroTurno",
                table: "TurnosCaja");

            // Naming the current default in oldDefaultValueSql and giving no new one removes the
            // default while the column stays NOT NULL.
            migrationBuilder.AlterColumn<byte[]>(
                name: "UsuarioAperturaId",
                table: "TurnosCaja",
                type: "BLOB",
                nullable: false,
                oldClrType: typeof(byte[]),
                oldType: "BLOB",
                oldDefaultValueSql: "X'00000000000000000000000000000000'");

            migrationBuilder.AlterColumn<decimal>(
                name: "TipoCambioApertura",
                table: "TurnosCaja",
                type: "TEXT",
                precision: 10,
                scale: 4,
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "TEXT",
                oldPrecision: 10,
                oldScale: 4,
                oldDefaultValueSql: "'0'");

            migrationBuilder.AlterColumn<byte[]>(
                name: "TenantId",
                table: "TurnosCaja",
                type: "BLOB",
                nullable: false,
                oldClrType: typeof(byte[]),
                oldType: "BLOB",
                oldDefaultValueSql: "X'00000000000000000000000000000000'");

            migrationBuilder.AlterColumn<byte[]>(
                name: "SucursalId",
                table: "TurnosCaja",
                type: "BLOB",
                nullable: false,
                oldClrType: typeof(byte[]),
                oldType: "BLOB",
                oldDefaultValueSql: "X'00000000000000000000000000000000'");

            // The empty-string default is removed with oldDefaultValue, matching how Up added it,
            // rather than with the SQL form.
            migrationBuilder.AlterColumn<string>(
                name: "NumeroTurno",
                table: "TurnosCaja",
                type: "TEXT",
                maxLength: 64,
                nullable: false,
                oldClrType: typeof(string),
                oldType: "TEXT",
                oldMaxLength: 64,
                oldDefaultValue: "");

            migrationBuilder.AlterColumn<string>(
                name: "FondoInicialUsd",
                table: "TurnosCaja",
                type: "TEXT",
                nullable: false,
                oldClrType: typeof(string),
                oldType: "TEXT",
                oldDefaultValueSql: "'0'");

            migrationBuilder.AlterColumn<string>(
                name: "FondoInicialCrc",
                table: "TurnosCaja",
                type: "TEXT",
                nullable: false,
                oldClrType: typeof(string),
                oldType: "TEXT",
                oldDefaultValueSql: "'0'");

            migrationBuilder.AlterColumn<long>(
                name: "FechaApertura",
                table: "TurnosCaja",
                type: "INTEGER",
                nullable: false,
                oldClrType: typeof(long),
                oldType: "INTEGER",
                oldDefaultValueSql: "0");

            migrationBuilder.AlterColumn<int>(
                name: "Estado",
                table: "TurnosCaja",
                type: "INTEGER",
                nullable: false,
                oldClrType: typeof(int),
                oldType: "INTEGER",
                oldDefaultValue: 2);

            migrationBuilder.AlterColumn<long>(
                name: "CreadoEn",
                table: "TurnosCaja",
                type: "INTEGER",
                nullable: false,
                oldClrType: typeof(long),
                oldType: "INTEGER",
                oldDefaultValueSql: "0");

            migrationBuilder.AlterColumn<bool>(
                name: "ConformeApertura",
                table: "TurnosCaja",
                type: "INTEGER",
                nullable: false,
                oldClrType: typeof(bool),
                oldType: "INTEGER",
                oldDefaultValue: false);

            migrationBuilder.AlterColumn<byte[]>(
                name: "CajaId",
                table: "TurnosCaja",
                type: "BLOB",
                nullable: false,
                oldClrType: typeof(byte[]),
                oldType: "BLOB",
                oldDefaultValueSql: "X'00000000000000000000000000000000'");

            migrationBuilder.AlterColumn<long>(
                name: "ActualizadoEn",
                table: "TurnosCaja",
                type: "INTEGER",
                nullable: false,
                oldClrType: typeof(long),
                oldType: "INTEGER",
                oldDefaultValueSql: "0");

            // Recreating the index as unique fails if, by the time Down runs, two rows with Estado
            // 1 or 3 share a CajaId.
            migrationBuilder.CreateIndex(
                name: "IX_TurnosCaja_CajaId",
                table: "TurnosCaja",
                column: "CajaId",
                unique: true,
                filter: "\"Estado\" IN (1, 3)");

            // This also fails on existing duplicate TenantId and NumeroTurno pairs, so such rows
            // must be resolved before rolling back.
            migrationBuilder.CreateIndex(
                name: "IX_TurnosCaja_TenantId_NumeroTurno",
                table: "TurnosCaja",
                columns: new[] { "TenantId", "NumeroTurno" },
                unique: true);
        }
    }
}
