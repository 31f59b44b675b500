/*
 * Reverses this migration by dropping three tables, ImpuestosAdicionalesLinea first and
 * ComprobantesElectronicos last.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Evdero.Facturacion.Infrastructure.Persistencia.Migraciones
{
    /// <inheritdoc />
    public partial class AgregarComprobanteElectronico : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping a table deletes all its rows, so rolling back this migration loses any data
            // stored in these tables.
            migrationBuilder.DropTable(
                name: "ImpuestosAdicionalesLinea");

            migrationBuilder.DropTable(
                name: "LineasComprobante");

            migrationBuilder.DropTable(
                name: "ComprobantesElectronicos");
        }
    }
}
