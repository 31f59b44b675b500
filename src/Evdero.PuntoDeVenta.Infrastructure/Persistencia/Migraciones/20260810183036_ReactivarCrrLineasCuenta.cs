/*
 * Calls crsql_as_crr on the LineasCuenta table, switching SQLite foreign-key enforcement off
 * before the call and back on after it.
 */
using Evdero.PuntoDeVenta.Infrastructure.Persistencia;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace Evdero.PuntoDeVenta.Infrastructure.Persistencia.Migraciones
{
    [DbContext(typeof(PosDbContext))]
    [Migration("20260810183036_ReactivarCrrLineasCuenta")]
    public partial class ReactivarCrrLineasCuenta : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.Sql("PRAGMA foreign_keys = OFF;", suppressTransaction: true);
            migrationBuilder.Sql("SELECT crsql_as_crr('LineasCuenta');");
            migrationBuilder.Sql("PRAGMA foreign_keys = ON;", suppressTransaction: true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
