/*
 * Adds a required text column named Nombre to the TerminalesFiscales table when applied, and
 * removes it when rolled back.
 */
using Evdero.Facturacion.Infrastructure.Persistencia;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
#nullable disable

namespace Evdero.Facturacion.Infrastructure.Persistencia.Migraciones;

[DbContext(typeof(FacturacionDbContext))]
[Migration("20260812112609_AgregarNombreATerminalFiscal")]
public partial class AgregarNombreATerminalFiscal : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Existing terminal rows get an empty string, since the column is NOT NULL and SQLite
        // cannot add one without a default.
        migrationBuilder.AddColumn<string>(
            name: "Nombre",
            table: "TerminalesFiscales",
            type: "TEXT",
            nullable: false,
            defaultValue: "");
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Rolling back discards every stored terminal name.
        migrationBuilder.DropColumn(
            name: "Nombre",
            table: "TerminalesFiscales");
    }
}
