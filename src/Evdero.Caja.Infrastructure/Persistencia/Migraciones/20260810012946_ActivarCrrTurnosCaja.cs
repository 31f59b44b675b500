using Evdero.Caja.Infrastructure.Persistencia;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Evdero.Caja.Infrastructure.Persistencia.Migraciones;

/// <summary>Convierte <c>TurnosCaja</c> en tabla CRR de cr-sqlite, sin
/// rebuild de datos. El <c>down</c> queda vacío: la migración es solo-up.</summary>
public partial class ActivarCrrTurnosCaja : Migration
{
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Fails unless the cr-sqlite extension is loaded on this connection; TurnosCaja keeps only
        // non-unique secondary indexes, as cr-sqlite requires.
        migrationBuilder.Sql(@"SELECT crsql_as_crr('TurnosCaja');");
    }

    /// <summary>
    /// Rolling back past this migration leaves TurnosCaja still registered as a CRR.
    /// </summary>
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Intencionalmente vacío: la migración es solo-up.
    }
}
