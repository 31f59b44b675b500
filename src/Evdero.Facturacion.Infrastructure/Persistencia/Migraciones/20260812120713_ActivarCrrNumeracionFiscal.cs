using Evdero.Facturacion.Domain;
using Evdero.Facturacion.Infrastructure.Persistencia;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Evdero.Facturacion.Infrastructure.Persistencia.Migraciones
{
    /// <summary>
    /// Promueve a CRR las tablas de numeracion fiscal (CR.13) para que la
    /// numeracion anotada offline por un POS llegue a Azure con su terminal
    /// de origen (CR.14).
    ///
    /// <para>
    /// Va con <c>PRAGMA foreign_keys = OFF</c> mientras se promueven las tablas,
    /// y la restriccion se reactiva al terminar.
    /// </para>
    /// </summary>
    public partial class ActivarCrrNumeracionFiscal : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // -----------------------------------------------------------------
            // Promover a CRR en orden de padre a hijo
            // -----------------------------------------------------------------
            migrationBuilder.Sql("PRAGMA foreign_keys = OFF;", suppressTransaction: true);

            // The order matches the model's foreign keys: TerminalesFiscales references
            // PuntosEmisionFiscal, and ConsecutivosFiscales references TerminalesFiscales.
            migrationBuilder.Sql("SELECT crsql_as_crr('PuntosEmisionFiscal');");
            migrationBuilder.Sql("SELECT crsql_as_crr('TerminalesFiscales');");
            migrationBuilder.Sql("SELECT crsql_as_crr('ConsecutivosFiscales');");

            migrationBuilder.Sql("PRAGMA foreign_keys = ON;", suppressTransaction: true);
        }

        /// <summary>
        /// Down is empty, so rolling back this migration leaves all three tables promoted.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Promover no se revierte.
        }
    }
}
