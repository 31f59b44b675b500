/*
 * EF Core migration that turns the TurnosCaja table into a conflict-free replicated table through
 * the cr-sqlite extension; rolling back makes no schema change.
 */
using Evdero.Caja.Infrastructure.Persistencia;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Evdero.Caja.Infrastructure.Persistencia.Migraciones
{
    /// <inheritdoc />
    public partial class ReactivarCrrTurnosCaja : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Raw SQL because crsql_as_crr is a cr-sqlite function, so the extension must be
            // loaded on the connection when this runs.
            migrationBuilder.Sql("SELECT crsql_as_crr('TurnosCaja');");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
