/*
 * Up creates the LlavesCriptograficas table with a primary key on Id, then adds a unique index on
 * TenantId that covers only rows whose Estado is 1. Down drops the table, along with its rows and
 * that index.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Evdero.Facturacion.Infrastructure.Persistencia.Migraciones
{
    /// <inheritdoc />
    public partial class AgregarLlaveCriptografica : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "LlavesCriptograficas",
                columns: table => new
                {
                    Id = table.Column<byte[]>(type: "BLOB", nullable: false),
                    TenantId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    Estado = table.Column<int>(type: "INTEGER", nullable: false),
                    HuellaSha256 = table.Column<string>(type: "TEXT", maxLength: 64, nullable: false),
                    FechaVencimiento = table.Column<DateOnly>(type: "TEXT", nullable: false),
                    Origen = table.Column<int>(type: "INTEGER", nullable: false),
                    CreadaEn = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_LlavesCriptograficas", x => x.Id);
                });

            // Because of the filter, uniqueness applies only among rows with Estado 1. A tenant
            // may hold any number of rows in other states, but inserting a second Estado 1 row for
            // the same TenantId fails.
            migrationBuilder.CreateIndex(
                name: "IX_LlavesCriptograficas_TenantId",
                table: "LlavesCriptograficas",
                column: "TenantId",
                unique: true,
                filter: "\"Estado\" = 1");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes its index, so no separate DropIndex call is needed.
            migrationBuilder.DropTable(
                name: "LlavesCriptograficas");
        }
    }
}
