/*
 * Creates the CuentasVinculadas table on upgrade and drops it on downgrade. Up builds the table
 * with its identifiers stored as BLOB and its timestamps and boolean flag stored as INTEGER, then
 * adds a unique index on TenantId so each tenant can hold at most one linked-account row. Down
 * removes the table, and its index goes with it.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Evdero.Suscripciones.Infrastructure.Persistencia.Migraciones
{
    /// <inheritdoc />
    public partial class InicialSuscripciones : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "CuentasVinculadas",
                columns: table => new
                {
                    Id = table.Column<byte[]>(type: "BLOB", nullable: false),
                    TenantId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    CorreoGoogle = table.Column<string>(type: "TEXT", maxLength: 320, nullable: false),
                    NombreCuenta = table.Column<string>(type: "TEXT", maxLength: 160, nullable: false),
                    IdGoogle = table.Column<string>(type: "TEXT", maxLength: 80, nullable: false),
                    FechaVinculacion = table.Column<long>(type: "INTEGER", nullable: false),
                    LicenciaActiva = table.Column<bool>(type: "INTEGER", nullable: false),
                    CreadoEn = table.Column<long>(type: "INTEGER", nullable: false),
                    ActualizadoEn = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // Id alone is the primary key; TenantId is a separate column whose uniqueness
                    // comes from the index created next.
                    table.PrimaryKey("PK_CuentasVinculadas", x => x.Id);
                });

            // With this index, inserting a second row for a TenantId already present fails at the
            // database, which matches the single-row lookup by tenant in the repository.
            migrationBuilder.CreateIndex(
                name: "IX_CuentasVinculadas_TenantId",
                table: "CuentasVinculadas",
                column: "TenantId",
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "CuentasVinculadas");
        }
    }
}
