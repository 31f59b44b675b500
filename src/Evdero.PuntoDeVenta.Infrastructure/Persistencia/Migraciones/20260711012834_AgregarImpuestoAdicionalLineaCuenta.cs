/*
 * Adds a table holding extra tax entries per account line, each row owned by exactly one row of
 * LineasCuenta. Up creates the table, its key, its foreign key and an index; Down removes the
 * table again.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Evdero.PuntoDeVenta.Infrastructure.Persistencia.Migraciones
{
    /// <inheritdoc />
    public partial class AgregarImpuestoAdicionalLineaCuenta : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Valor is a TEXT column with precision 18 and scale 4, and Codigo holds at most two
            // characters.
            migrationBuilder.CreateTable(
                name: "ImpuestosAdicionalesLineaCuenta",
                columns: table => new
                {
                    Id = table.Column<byte[]>(type: "BLOB", nullable: false),
                    Codigo = table.Column<string>(type: "TEXT", maxLength: 2, nullable: false),
                    TipoCalculo = table.Column<int>(type: "INTEGER", nullable: false),
                    Valor = table.Column<decimal>(type: "TEXT", precision: 18, scale: 4, nullable: false),
                    LineaCuentaId = table.Column<byte[]>(type: "BLOB", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ImpuestosAdicionalesLineaCuenta", x => x.Id);
                    // Cascade means deleting a line of LineasCuenta also deletes its tax rows.
                    table.ForeignKey(
                        name: "FK_ImpuestosAdicionalesLineaCuenta_LineasCuenta_LineaCuentaId",
                        column: x => x.LineaCuentaId,
                        principalTable: "LineasCuenta",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Lets the rows of one line be found without scanning the whole table.
            migrationBuilder.CreateIndex(
                name: "IX_ImpuestosAdicionalesLineaCuenta_LineaCuentaId",
                table: "ImpuestosAdicionalesLineaCuenta",
                column: "LineaCuentaId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes its index and foreign key, so they need no separate
            // drops.
            migrationBuilder.DropTable(
                name: "ImpuestosAdicionalesLineaCuenta");
        }
    }
}
