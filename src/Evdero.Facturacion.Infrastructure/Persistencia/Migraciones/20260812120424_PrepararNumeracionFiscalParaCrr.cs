/*
 * Loosens the fiscal numbering tables ConsecutivosFiscales, TerminalesFiscales and
 * PuntosEmisionFiscal and gives their id, code, counter and printer columns database defaults. Up
 * first drops the two cascading foreign keys and the three composite indexes. It then alters each
 * column only to add a default, and recreates the same three indexes without uniqueness; it does
 * not bring the foreign keys back. Down runs the mirror image: it drops the indexes, strips the
 * defaults, recreates the indexes as unique and re-adds both foreign keys last. On SQLite, which
 * the BLOB, TEXT and INTEGER store types target, EF Core applies an AlterColumn by rebuilding the
 * table, so the index and key changes sit before and after the column changes.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Evdero.Facturacion.Infrastructure.Persistencia.Migraciones
{
    /// <inheritdoc />
    public partial class PrepararNumeracionFiscalParaCrr : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Once this key is gone, the database no longer checks that
            // ConsecutivosFiscales.TerminalFiscalId names an existing terminal. Deleting a
            // terminal also no longer deletes its consecutivos, because Down shows this key was
            // created with cascade delete. Nothing later in Up adds the key back.
            migrationBuilder.DropForeignKey(
                name: "FK_ConsecutivosFiscales_TerminalesFiscales_TerminalFiscalId",
                table: "ConsecutivosFiscales");

            // Same effect one level up: a TerminalesFiscales row may point at a
            // PuntoEmisionFiscalId that has no row, and deleting a punto leaves its terminals in
            // place.
            migrationBuilder.DropForeignKey(
                name: "FK_TerminalesFiscales_PuntosEmisionFiscal_PuntoEmisionFiscalId",
                table: "TerminalesFiscales");

            // The three indexes dropped here are recreated under the same names at the end of Up.
            // Each must be dropped first, because creating an index whose name already exists
            // fails.
            migrationBuilder.DropIndex(
                name: "IX_TerminalesFiscales_PuntoEmisionFiscalId_CodigoTerminal",
                table: "TerminalesFiscales");

            migrationBuilder.DropIndex(
                name: "IX_PuntosEmisionFiscal_TenantId_CodigoSucursal",
                table: "PuntosEmisionFiscal");

            migrationBuilder.DropIndex(
                name: "IX_ConsecutivosFiscales_TerminalFiscalId_TipoDocumento",
                table: "ConsecutivosFiscales");

            // Each AlterColumn keeps the type and NOT NULL and only adds a default.
            // defaultValueSql is emitted verbatim as SQL, so this BLOB literal becomes the stored
            // value of any row inserted without a TerminalId.
            migrationBuilder.AlterColumn<byte[]>(
                name: "TerminalId",
                table: "TerminalesFiscales",
                type: "BLOB",
                nullable: false,
                defaultValueSql: "X'00000000000000000000000000000000'",
                oldClrType: typeof(byte[]),
                oldType: "BLOB");

            migrationBuilder.AlterColumn<byte[]>(
                name: "PuntoEmisionFiscalId",
                table: "TerminalesFiscales",
                type: "BLOB",
                nullable: false,
                defaultValueSql: "X'00000000000000000000000000000000'",
                oldClrType: typeof(byte[]),
                oldType: "BLOB");

            // Besides its empty-string default, Nombre gains a 64-character limit here. SQLite
            // does not enforce TEXT lengths, so the database still stores longer values; the limit
            // reaches the EF model.
            migrationBuilder.AlterColumn<string>(
                name: "Nombre",
                table: "TerminalesFiscales",
                type: "TEXT",
                maxLength: 64,
                nullable: false,
                defaultValue: "",
                oldClrType: typeof(string),
                oldType: "TEXT");

            // For the printer columns, defaultValue is a CLR value the provider renders as a
            // literal. For example, an insert that omits Impresora_PuertoRed stores 9100, and one
            // that omits Impresora_ColumnasPapel stores 42.
            migrationBuilder.AlterColumn<int>(
                name: "Impresora_TipoConexion",
                table: "TerminalesFiscales",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0,
                oldClrType: typeof(int),
                oldType: "INTEGER");

            migrationBuilder.AlterColumn<int>(
                name: "Impresora_PuertoRed",
                table: "TerminalesFiscales",
                type: "INTEGER",
                nullable: false,
                defaultValue: 9100,
                oldClrType: typeof(int),
                oldType: "INTEGER");

            migrationBuilder.AlterColumn<int>(
                name: "Impresora_ColumnasPapel",
                table: "TerminalesFiscales",
                type: "INTEGER",
                nullable: false,
                defaultValue: 42,
                oldClrType: typeof(int),
                oldType: "INTEGER");

            // The bool default true is written as an INTEGER literal, since SQLite keeps booleans
            // as 0 and 1.
            migrationBuilder.AlterColumn<bool>(
                name: "Impresora_AbrirCajonAlCobrarEfectivo",
                table: "TerminalesFiscales",
                type: "INTEGER",
                nullable: false,
                defaultValue: true,
                oldClrType: typeof(bool),
                oldType: "INTEGER");

            // CodigoTerminal keeps its existing 5-character limit (oldMaxLength 5) and only gains
            // the empty-string default.
            migrationBuilder.AlterColumn<string>(
                name: "CodigoTerminal",
                table: "TerminalesFiscales",
                type: "TEXT",
                maxLength: 5,
                nullable: false,
                defaultValue: "",
                oldClrType: typeof(string),
                oldType: "TEXT",
                oldMaxLength: 5);

            // Both PuntosEmisionFiscal ids get the same BLOB literal default as the terminal ids
            // above.
            migrationBuilder.AlterColumn<byte[]>(
                name: "TenantId",
                table: "PuntosEmisionFiscal",
                type: "BLOB",
                nullable: false,
                defaultValueSql: "X'00000000000000000000000000000000'",
                oldClrType: typeof(byte[]),
                oldType: "BLOB");

            migrationBuilder.AlterColumn<byte[]>(
                name: "SucursalId",
                table: "PuntosEmisionFiscal",
                type: "BLOB",
                nullable: false,
                defaultValueSql: "X'00000000000000000000000000000000'",
                oldClrType: typeof(byte[]),
                oldType: "BLOB");

            migrationBuilder.AlterColumn<string>(
                name: "CodigoSucursal",
                table: "PuntosEmisionFiscal",
                type: "TEXT",
                maxLength: 3,
                nullable: false,
                defaultValue: "",
                oldClrType: typeof(string),
                oldType: "TEXT",
                oldMaxLength: 3);

            // With a 0L default, a ConsecutivosFiscales row inserted without
            // UltimoConsecutivoUsado starts its counter at 0.
            migrationBuilder.AlterColumn<long>(
                name: "UltimoConsecutivoUsado",
                table: "ConsecutivosFiscales",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0L,
                oldClrType: typeof(long),
                oldType: "INTEGER");

            migrationBuilder.AlterColumn<int>(
                name: "TipoDocumento",
                table: "ConsecutivosFiscales",
                type: "INTEGER",
                nullable: false,
                defaultValue: 1,
                oldClrType: typeof(int),
                oldType: "INTEGER");

            migrationBuilder.AlterColumn<byte[]>(
                name: "TerminalFiscalId",
                table: "ConsecutivosFiscales",
                type: "BLOB",
                nullable: false,
                defaultValueSql: "X'00000000000000000000000000000000'",
                oldClrType: typeof(byte[]),
                oldType: "BLOB");

            // This index is recreated without unique: true. After Up, two terminals of one punto
            // may therefore share a CodigoTerminal, and the index only speeds lookups by that
            // pair.
            migrationBuilder.CreateIndex(
                name: "IX_TerminalesFiscales_PuntoEmisionFiscalId_CodigoTerminal",
                table: "TerminalesFiscales",
                columns: new[] { "PuntoEmisionFiscalId", "CodigoTerminal" });

            // This one is non-unique too, so a tenant may hold several puntos with the same
            // CodigoSucursal.
            migrationBuilder.CreateIndex(
                name: "IX_PuntosEmisionFiscal_TenantId_CodigoSucursal",
                table: "PuntosEmisionFiscal",
                columns: new[] { "TenantId", "CodigoSucursal" });

            // Also non-unique, so more than one counter row can exist for the same
            // TerminalFiscalId and TipoDocumento.
            migrationBuilder.CreateIndex(
                name: "IX_ConsecutivosFiscales_TerminalFiscalId_TipoDocumento",
                table: "ConsecutivosFiscales",
                columns: new[] { "TerminalFiscalId", "TipoDocumento" });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The non-unique indexes are dropped by name first so that the unique ones can be
            // created under the same names at the end of Down.
            migrationBuilder.DropIndex(
                name: "IX_TerminalesFiscales_PuntoEmisionFiscalId_CodigoTerminal",
                table: "TerminalesFiscales");

            migrationBuilder.DropIndex(
                name: "IX_PuntosEmisionFiscal_TenantId_CodigoSucursal",
                table: "PuntosEmisionFiscal");

            migrationBuilder.DropIndex(
                name: "IX_ConsecutivosFiscales_TerminalFiscalId_TipoDocumento",
                table: "ConsecutivosFiscales");

            // The old* arguments describe the state Up left behind. Leaving out defaultValueSql
            // removes the default, so inserts must supply TerminalId again after Down.
            migrationBuilder.AlterColumn<byte[]>(
                name: "TerminalId",
                table: "TerminalesFiscales",
                type: "BLOB",
                nullable: false,
                oldClrType: typeof(byte[]),
                oldType: "BLOB",
                oldDefaultValueSql: "X'00000000000000000000000000000000'");

            migrationBuilder.AlterColumn<byte[]>(
                name: "PuntoEmisionFiscalId",
                table: "TerminalesFiscales",
                type: "BLOB",
                nullable: false,
                oldClrType: typeof(byte[]),
                oldType: "BLOB",
                oldDefaultValueSql: "X'00000000000000000000000000000000'");

            // Down removes both Nombre's default and its 64-character limit, leaving it plain TEXT
            // as before Up.
            migrationBuilder.AlterColumn<string>(
                name: "Nombre",
                table: "TerminalesFiscales",
                type: "TEXT",
                nullable: false,
                oldClrType: typeof(string),
                oldType: "TEXT",
                oldMaxLength: 64,
                oldDefaultValue: "");

            migrationBuilder.AlterColumn<int>(
                name: "Impresora_TipoConexion",
                table: "TerminalesFiscales",
                type: "INTEGER",
                nullable: false,
                oldClrType: typeof(int),
                oldType: "INTEGER",
                oldDefaultValue: 0);

            migrationBuilder.AlterColumn<int>(
                name: "Impresora_PuertoRed",
                table: "TerminalesFiscales",
                type: "INTEGER",
                nullable: false,
                oldClrType: typeof(int),
                oldType: "INTEGER",
                oldDefaultValue: 9100);

            migrationBuilder.AlterColumn<int>(
                name: "Impresora_ColumnasPapel",
                table: "TerminalesFiscales",
                type: "INTEGER",
                nullable: false,
                oldClrType: typeof(int),
                oldType: "INTEGER",
                oldDefaultValue: 42);

            migrationBuilder.AlterColumn<bool>(
                name: "Impresora_AbrirCajonAlCobrarEfectivo",
                table: "TerminalesFiscales",
                type: "INTEGER",
                nullable: false,
                oldClrType: typeof(bool),
                oldType: "INTEGER",
                oldDefaultValue: true);

            // CodigoTerminal has maxLength 5 in both directions; only its default is removed.
            migrationBuilder.AlterColumn<string>(
                name: "CodigoTerminal",
                table: "TerminalesFiscales",
                type: "TEXT",
                maxLength: 5,
                nullable: false,
                oldClrType: typeof(string),
                oldType: "TEXT",
                oldMaxLength: 5,
                oldDefaultValue: "");

            migrationBuilder.AlterColumn<byte[]>(
                name: "TenantId",
                table: "PuntosEmisionFiscal",
                type: "BLOB",
                nullable: false,
                oldClrType: typeof(byte[]),
                oldType: "BLOB",
                oldDefaultValueSql: "X'00000000000000000000000000000000'");

            migrationBuilder.AlterColumn<byte[]>(
                name: "SucursalId",
                table: "PuntosEmisionFiscal",
                type: "BLOB",
                nullable: false,
                oldClrType: typeof(byte[]),
                oldType: "BLOB",
                oldDefaultValueSql: "X'00000000000000000000000000000000'");

            migrationBuilder.AlterColumn<string>(
                name: "CodigoSucursal",
                table: "PuntosEmisionFiscal",
                type: "TEXT",
                maxLength: 3,
                nullable: false,
                oldClrType: typeof(string),
                oldType: "TEXT",
                oldMaxLength: 3,
                oldDefaultValue: "");

            // Once this default is gone, every new counter row must state its starting value
            // explicitly.
            migrationBuilder.AlterColumn<long>(
                name: "UltimoConsecutivoUsado",
                table: "ConsecutivosFiscales",
                type: "INTEGER",
                nullable: false,
                oldClrType: typeof(long),
                oldType: "INTEGER",
                oldDefaultValue: 0L);

            migrationBuilder.AlterColumn<int>(
                name: "TipoDocumento",
                table: "ConsecutivosFiscales",
                type: "INTEGER",
                nullable: false,
                oldClrType: typeof(int),
                oldType: "INTEGER",
                oldDefaultValue: 1);

            migrationBuilder.AlterColumn<byte[]>(
                name: "TerminalFiscalId",
                table: "ConsecutivosFiscales",
                type: "BLOB",
                nullable: false,
                oldClrType: typeof(byte[]),
                oldType: "BLOB",
                oldDefaultValueSql: "X'00000000000000000000000000000000'");

            // Recreating the index as unique fails if, while only the non-unique index existed,
            // two rows were written with the same PuntoEmisionFiscalId and CodigoTerminal. Such
            // duplicates must be resolved before Down can finish.
            migrationBuilder.CreateIndex(
                name: "IX_TerminalesFiscales_PuntoEmisionFiscalId_CodigoTerminal",
                table: "TerminalesFiscales",
                columns: new[] { "PuntoEmisionFiscalId", "CodigoTerminal" },
                unique: true);

            // This fails the same way if any tenant ended up with two puntos sharing a
            // CodigoSucursal.
            migrationBuilder.CreateIndex(
                name: "IX_PuntosEmisionFiscal_TenantId_CodigoSucursal",
                table: "PuntosEmisionFiscal",
                columns: new[] { "TenantId", "CodigoSucursal" },
                unique: true);

            // This fails if two counter rows share a TerminalFiscalId and TipoDocumento.
            migrationBuilder.CreateIndex(
                name: "IX_ConsecutivosFiscales_TerminalFiscalId_TipoDocumento",
                table: "ConsecutivosFiscales",
                columns: new[] { "TerminalFiscalId", "TipoDocumento" },
                unique: true);

            // The foreign keys come back last, after the unique indexes, with cascade delete, so
            // removing a terminal again removes its ConsecutivosFiscales rows.
            migrationBuilder.AddForeignKey(
                name: "FK_ConsecutivosFiscales_TerminalesFiscales_TerminalFiscalId",
                table: "ConsecutivosFiscales",
                column: "TerminalFiscalId",
                principalTable: "TerminalesFiscales",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            // Deleting a PuntosEmisionFiscal row cascades to its terminals, and through the key
            // above on to their consecutivos.
            migrationBuilder.AddForeignKey(
                name: "FK_TerminalesFiscales_PuntosEmisionFiscal_PuntoEmisionFiscalId",
                table: "TerminalesFiscales",
                column: "PuntoEmisionFiscalId",
                principalTable: "PuntosEmisionFiscal",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }
    }
}
