/*
 * Adds the RespuestasHacienda table and removes it on rollback. Up creates the table, then its
 * unique index; Down drops both.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Evdero.Facturacion.Infrastructure.Persistencia.Migraciones
{
    /// <inheritdoc />
    public partial class AgregarRespuestaHacienda : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Ids and the response XML are stored as BLOB and RecibidoEn as an INTEGER (long);
            // CodigoMensaje, EstadoMensaje (up to 9 characters) and DetalleMensaje may be null.
            migrationBuilder.CreateTable(
                name: "RespuestasHacienda",
                columns: table => new
                {
                    Id = table.Column<byte[]>(type: "BLOB", nullable: false),
                    ComprobanteElectronicoId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    TenantId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    XmlRespuesta = table.Column<byte[]>(type: "BLOB", nullable: false),
                    CodigoMensaje = table.Column<int>(type: "INTEGER", nullable: true),
                    EstadoMensaje = table.Column<string>(type: "TEXT", maxLength: 9, nullable: true),
                    DetalleMensaje = table.Column<string>(type: "TEXT", nullable: true),
                    RecibidoEn = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // Only the primary key is declared here; ComprobanteElectronicoId is a plain
                    // column with no foreign key constraint.
                    table.PrimaryKey("PK_RespuestasHacienda", x => x.Id);
                });

            // Being unique, the index allows at most one stored response per receipt; inserting a
            // second row with the same ComprobanteElectronicoId fails.
            migrationBuilder.CreateIndex(
                name: "IX_RespuestasHacienda_ComprobanteElectronicoId",
                table: "RespuestasHacienda",
                column: "ComprobanteElectronicoId",
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Any stored responses are lost with the table.
            migrationBuilder.DropTable(
                name: "RespuestasHacienda");
        }
    }
}
