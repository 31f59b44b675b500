/*
 * Creates three tables for fiscal emission points, their terminals and each terminal's document
 * counters, and removes them again. Up creates parents before children so every foreign key names
 * an existing table, then adds the unique indexes. Down drops the tables in the reverse order.
 * Deletes cascade down the chain: removing an emission point removes its terminals, which removes
 * their counters.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Evdero.Facturacion.Infrastructure.Persistencia.Migraciones
{
    public partial class InicialFacturacion : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // All Id and reference columns are stored as BLOB byte arrays, and CodigoSucursal
            // holds at most 3 characters.
            migrationBuilder.CreateTable(
                name: "PuntosEmisionFiscal",
                columns: table => new
                {
                    Id = table.Column<byte[]>(type: "BLOB", nullable: false),
                    TenantId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    SucursalId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    CodigoSucursal = table.Column<string>(type: "TEXT", maxLength: 3, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PuntosEmisionFiscal", x => x.Id);
                });

            // Created after PuntosEmisionFiscal because its foreign key references that table.
            migrationBuilder.CreateTable(
                name: "TerminalesFiscales",
                columns: table => new
                {
                    Id = table.Column<byte[]>(type: "BLOB", nullable: false),
                    PuntoEmisionFiscalId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    CajaId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    CodigoTerminal = table.Column<string>(type: "TEXT", maxLength: 5, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TerminalesFiscales", x => x.Id);
                    // Deleting an emission point deletes all of its terminals.
                    table.ForeignKey(
                        name: "FK_TerminalesFiscales_PuntosEmisionFiscal_PuntoEmisionFiscalId",
                        column: x => x.PuntoEmisionFiscalId,
                        principalTable: "PuntosEmisionFiscal",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // UltimoConsecutivoUsado holds the last number used for a terminal and document type.
            // The model marks it as a concurrency token, so EF Core checks its old value on
            // update. When two saves race on the same counter, the second fails instead of reusing
            // a number.
            migrationBuilder.CreateTable(
                name: "ConsecutivosFiscales",
                columns: table => new
                {
                    Id = table.Column<byte[]>(type: "BLOB", nullable: false),
                    TerminalFiscalId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    TipoDocumento = table.Column<int>(type: "INTEGER", nullable: false),
                    UltimoConsecutivoUsado = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ConsecutivosFiscales", x => x.Id);
                    // Deleting a terminal deletes all of its counters.
                    table.ForeignKey(
                        name: "FK_ConsecutivosFiscales_TerminalesFiscales_TerminalFiscalId",
                        column: x => x.TerminalFiscalId,
                        principalTable: "TerminalesFiscales",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Allows one counter row per terminal and document type; a second row for the same
            // terminal with the same TipoDocumento is rejected.
            migrationBuilder.CreateIndex(
                name: "IX_ConsecutivosFiscales_TerminalFiscalId_TipoDocumento",
                table: "ConsecutivosFiscales",
                columns: new[] { "TerminalFiscalId", "TipoDocumento" },
                unique: true);

            // Branch codes need to be unique only within a tenant, so two tenants may both use the
            // same code.
            migrationBuilder.CreateIndex(
                name: "IX_PuntosEmisionFiscal_TenantId_CodigoSucursal",
                table: "PuntosEmisionFiscal",
                columns: new[] { "TenantId", "CodigoSucursal" },
                unique: true);

            // Terminal codes need to be unique only within their emission point.
            migrationBuilder.CreateIndex(
                name: "IX_TerminalesFiscales_PuntoEmisionFiscalId_CodigoTerminal",
                table: "TerminalesFiscales",
                columns: new[] { "PuntoEmisionFiscalId", "CodigoTerminal" },
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Children are dropped first so no foreign key still points at a table being removed.
            migrationBuilder.DropTable(
                name: "ConsecutivosFiscales");

            migrationBuilder.DropTable(
                name: "TerminalesFiscales");

            migrationBuilder.DropTable(
                name: "PuntosEmisionFiscal");
        }
    }
}
