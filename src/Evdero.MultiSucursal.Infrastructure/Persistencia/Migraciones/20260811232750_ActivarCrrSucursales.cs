using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Evdero.MultiSucursal.Infrastructure.Persistencia.Migraciones
{
    /// <inheritdoc />
    public partial class ActivarCrrSucursales : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Activa la replicación cr-sqlite sobre la tabla Sucursales. Requiere la extensión
            // cr-sqlite cargada en la conexión.
            migrationBuilder.Sql("SELECT crsql_as_crr('Sucursales');");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Sin reversión: la tabla queda como CRR.
        }
    }
}
