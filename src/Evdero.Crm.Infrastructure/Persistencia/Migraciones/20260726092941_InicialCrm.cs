/*
 * Creates the SQLite schema for client records. Up builds the Clientes table with its primary key,
 * then adds a unique index, and Down removes the table again. The owned identification value is
 * stored in this same table rather than a separate one. Its tenant property maps onto the same
 * TenantId column as the client's, so that one column serves both the tenant field and the index.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Evdero.Crm.Infrastructure.Persistencia.Migraciones
{
    public partial class InicialCrm : Migration
    {
        /// <summary>
        /// The order of these columns sets the order of the index, and uniqueness holds within each
        /// tenant. For example, (tenant A, 1, "123") and (tenant B, 1, "123") can both be stored,
        /// but a second (tenant A, 1, "123") is rejected.
        /// </summary>
        private static readonly string[] ColumnasIndiceIdentificacion =
        [
            "TenantId",
            "Identificacion_Tipo",
            "Identificacion_Numero",
        ];

        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Ids are kept as BLOB, and decimal and DateOnly values go in TEXT columns. A
            // precision of 5 with scale 2 allows values up to 999.99. ActividadesEconomicasJson is
            // not nullable, so every row needs some text in it.
            migrationBuilder.CreateTable(
                name: "Clientes",
                columns: table => new
                {
                    Id = table.Column<byte[]>(type: "BLOB", nullable: false),
                    TenantId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    Identificacion_Tipo = table.Column<int>(type: "INTEGER", nullable: false),
                    Identificacion_Numero = table.Column<string>(type: "TEXT", maxLength: 20, nullable: false),
                    NombreLegal = table.Column<string>(type: "TEXT", maxLength: 160, nullable: false),
                    NombreComercial = table.Column<string>(type: "TEXT", maxLength: 160, nullable: true),
                    Telefono = table.Column<string>(type: "TEXT", maxLength: 20, nullable: true),
                    CorreoElectronico = table.Column<string>(type: "TEXT", maxLength: 160, nullable: true),
                    Notas = table.Column<string>(type: "TEXT", maxLength: 1000, nullable: true),
                    TieneExoneracion = table.Column<bool>(type: "INTEGER", nullable: false),
                    TipoExoneracion = table.Column<string>(type: "TEXT", maxLength: 80, nullable: true),
                    NumeroAutorizacionExoneracion = table.Column<string>(type: "TEXT", maxLength: 40, nullable: true),
                    PorcentajeExoneracion = table.Column<decimal>(
                        type: "TEXT",
                        precision: 5,
                        scale: 2,
                        nullable: true),
                    FechaVencimientoExoneracion = table.Column<DateOnly>(type: "TEXT", nullable: true),
                    ActividadesEconomicasJson = table.Column<string>(
                        type: "TEXT",
                        nullable: false),
                    ActividadesActualizadasEn = table.Column<long>(type: "INTEGER", nullable: true),
                    Ubicacion_Barrio = table.Column<string>(type: "TEXT", maxLength: 160, nullable: true),
                    Ubicacion_Canton = table.Column<int>(type: "INTEGER", nullable: true),
                    Ubicacion_Distrito = table.Column<int>(type: "INTEGER", nullable: true),
                    Ubicacion_Provincia = table.Column<int>(type: "INTEGER", nullable: true)
                },
                constraints: table =>
                {
                    // Id is the only key. The owned identification uses it as its own key and
                    // foreign key, so each row holds exactly one client together with its
                    // identification.
                    table.PrimaryKey("PK_Clientes", x => x.Id);
                });

            // The index is created after the table because its columns must already exist.
            migrationBuilder.CreateIndex(
                name: "IX_Clientes_TenantId_Identificacion_Tipo_Identificacion_Numero",
                table: "Clientes",
                columns: ColumnasIndiceIdentificacion,
                unique: true);
        }

        /// <summary>
        /// Dropping the table also removes its index and every stored client, so rolling back loses
        /// that data.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "Clientes");
        }
    }
}
