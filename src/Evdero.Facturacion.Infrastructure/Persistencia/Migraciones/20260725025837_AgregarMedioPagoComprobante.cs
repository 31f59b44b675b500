/*
 * Adds the MediosPagoComprobante table, where each row holds a payment medium code and an amount
 * stored as text, tied to one row of ComprobantesElectronicos. Up creates the table, its foreign
 * key and an index on that key, and Down undoes it.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Evdero.Facturacion.Infrastructure.Persistencia.Migraciones;

/// <inheritdoc />
public partial class AgregarMedioPagoComprobante : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Both identifier columns are BLOB, matching the byte array Id of
        // ComprobantesElectronicos.
        migrationBuilder.CreateTable(
            name: "MediosPagoComprobante",
            columns: table => new
            {
                Id = table.Column<byte[]>(type: "BLOB", nullable: false),
                ComprobanteElectronicoId = table.Column<byte[]>(type: "BLOB", nullable: false),
                Medio = table.Column<int>(type: "INTEGER", nullable: false),
                Monto = table.Column<string>(type: "TEXT", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_MediosPagoComprobante", x => x.Id);
                // Cascade delete means removing a comprobante also removes its payment rows.
                table.ForeignKey(
                    name: "FK_MediosPagoComprobante_ComprobantesElectronicos_ComprobanteElectronicoId",
                    column: x => x.ComprobanteElectronicoId,
                    principalTable: "ComprobantesElectronicos",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
            });

        // This index is not unique, so one comprobante can have several payment rows.
        migrationBuilder.CreateIndex(
            name: "IX_MediosPagoComprobante_ComprobanteElectronicoId",
            table: "MediosPagoComprobante",
            column: "ComprobanteElectronicoId");
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Dropping the table also drops its index and foreign key.
        migrationBuilder.DropTable(
            name: "MediosPagoComprobante");
    }
}
