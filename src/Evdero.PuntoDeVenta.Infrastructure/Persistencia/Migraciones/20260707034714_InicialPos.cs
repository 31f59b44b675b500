/*
 * Creates the first SQLite schema for the point-of-sale store: five tables for service areas,
 * accounts, account lines, tables and payments. Each table is keyed by a byte-array Id and carries
 * TenantId and SucursalId columns. Up creates the tables first and their secondary indexes
 * afterwards, and Down drops the tables again. Only one database foreign key exists, from
 * LineasCuenta.CuentaId to Cuentas.Id, so Cuentas must be created before LineasCuenta and dropped
 * after it. Other reference columns such as MesaId, TurnoCajaId and AreaServicioId have no
 * constraint in the database.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Evdero.PuntoDeVenta.Infrastructure.Persistencia.Migraciones
{
    /// <inheritdoc />
    public partial class InicialPos : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Activa is a bool stored as INTEGER, because SQLite has no boolean type. CreadoEn and
            // ActualizadoEn are 64-bit integers, not date columns.
            migrationBuilder.CreateTable(
                name: "AreasServicio",
                columns: table => new
                {
                    Id = table.Column<byte[]>(type: "BLOB", nullable: false),
                    TenantId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    SucursalId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    Nombre = table.Column<string>(type: "TEXT", maxLength: 64, nullable: false),
                    Orden = table.Column<int>(type: "INTEGER", nullable: false),
                    Activa = table.Column<bool>(type: "INTEGER", nullable: false),
                    CreadoEn = table.Column<long>(type: "INTEGER", nullable: false),
                    ActualizadoEn = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // Ids are byte arrays compared as BLOBs, so the primary key works on the exact
                    // bytes.
                    table.PrimaryKey("PK_AreasServicio", x => x.Id);
                });

            // CuentaPadreId points back into this same table but has no constraint, so the
            // database does not check a parent's existence. MesaId, ClienteId and TurnoCajaId are
            // nullable, so an account can exist without a table, customer or shift.
            // PorcentajeDescuentoGlobal is a decimal with precision 5 and scale 2, for example
            // 12.50, stored as TEXT. MontoDescuentoGlobal is mapped as a plain string.
            migrationBuilder.CreateTable(
                name: "Cuentas",
                columns: table => new
                {
                    Id = table.Column<byte[]>(type: "BLOB", nullable: false),
                    TenantId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    SucursalId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    MesaId = table.Column<byte[]>(type: "BLOB", nullable: true),
                    NombrePersonalizado = table.Column<string>(type: "TEXT", maxLength: 128, nullable: true),
                    Estado = table.Column<int>(type: "INTEGER", nullable: false),
                    ClienteId = table.Column<byte[]>(type: "BLOB", nullable: true),
                    CuentaPadreId = table.Column<byte[]>(type: "BLOB", nullable: true),
                    AbiertaPorUsuarioId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    TurnoCajaId = table.Column<byte[]>(type: "BLOB", nullable: true),
                    ConsecutivoInterno = table.Column<long>(type: "INTEGER", nullable: true),
                    CerradaEn = table.Column<long>(type: "INTEGER", nullable: true),
                    AplicaServicioGlobal = table.Column<bool>(type: "INTEGER", nullable: false),
                    PorcentajeDescuentoGlobal = table.Column<decimal>(type: "TEXT", precision: 5, scale: 2, nullable: true),
                    MontoDescuentoGlobal = table.Column<string>(type: "TEXT", nullable: true),
                    CreadoEn = table.Column<long>(type: "INTEGER", nullable: false),
                    ActualizadoEn = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Cuentas", x => x.Id);
                });

            // AreaServicioId is required but has no foreign key to AreasServicio. Deleting an area
            // therefore leaves its tables in place. PosicionX and PosicionY are nullable doubles
            // stored as REAL.
            migrationBuilder.CreateTable(
                name: "Mesas",
                columns: table => new
                {
                    Id = table.Column<byte[]>(type: "BLOB", nullable: false),
                    TenantId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    SucursalId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    AreaServicioId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    Nombre = table.Column<string>(type: "TEXT", maxLength: 64, nullable: false),
                    PosicionX = table.Column<double>(type: "REAL", nullable: true),
                    PosicionY = table.Column<double>(type: "REAL", nullable: true),
                    Capacidad = table.Column<int>(type: "INTEGER", nullable: true),
                    Activa = table.Column<bool>(type: "INTEGER", nullable: false),
                    CreadoEn = table.Column<long>(type: "INTEGER", nullable: false),
                    ActualizadoEn = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Mesas", x => x.Id);
                });

            // Monto and MontoEquivalente are required strings, not numeric columns, so the
            // database cannot sum or compare them numerically. TurnoCajaId is required here,
            // although it is nullable on Cuentas. A payment therefore always names a shift, while
            // an account may not.
            migrationBuilder.CreateTable(
                name: "Pagos",
                columns: table => new
                {
                    Id = table.Column<byte[]>(type: "BLOB", nullable: false),
                    TenantId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    SucursalId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    CuentaId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    TurnoCajaId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    MedioPago = table.Column<int>(type: "INTEGER", nullable: false),
                    Monto = table.Column<string>(type: "TEXT", nullable: false),
                    MontoEquivalente = table.Column<string>(type: "TEXT", nullable: false),
                    Referencia = table.Column<string>(type: "TEXT", maxLength: 128, nullable: true),
                    RegistradoPorUsuarioId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    Fecha = table.Column<long>(type: "INTEGER", nullable: false),
                    Estado = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Pagos", x => x.Id);
                });

            // This table is created last among the tables because its foreign key needs Cuentas to
            // exist. Cantidad has precision 12 and scale 3, for example 1.250. CodigoCabys holds
            // up to 13 characters, CodigoTarifaIva up to 2 and TipoImpuestoLetra exactly one
            // character. SQLite does not enforce these lengths on TEXT columns.
            // AplicaServicioLinea is a nullable bool, so a line can leave the service flag unset.
            migrationBuilder.CreateTable(
                name: "LineasCuenta",
                columns: table => new
                {
                    Id = table.Column<byte[]>(type: "BLOB", nullable: false),
                    TenantId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    SucursalId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    CuentaId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    ProductoVentaId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    NombreProducto = table.Column<string>(type: "TEXT", maxLength: 128, nullable: false),
                    PrecioBase = table.Column<string>(type: "TEXT", nullable: false),
                    Cantidad = table.Column<decimal>(type: "TEXT", precision: 12, scale: 3, nullable: false),
                    CodigoCabys = table.Column<string>(type: "TEXT", maxLength: 13, nullable: false),
                    CodigoTarifaIva = table.Column<string>(type: "TEXT", maxLength: 2, nullable: false),
                    TipoImpuestoLetra = table.Column<string>(type: "TEXT", maxLength: 1, nullable: false),
                    TasaIva = table.Column<decimal>(type: "TEXT", precision: 5, scale: 2, nullable: false),
                    UnidadMedidaFiscal = table.Column<string>(type: "TEXT", maxLength: 16, nullable: false),
                    PorcentajeDescuentoLinea = table.Column<decimal>(type: "TEXT", precision: 5, scale: 2, nullable: true),
                    MontoDescuentoLinea = table.Column<string>(type: "TEXT", nullable: true),
                    AplicaServicioLinea = table.Column<bool>(type: "INTEGER", nullable: true),
                    Estado = table.Column<int>(type: "INTEGER", nullable: false),
                    AgregadaPorUsuarioId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    CreadoEn = table.Column<long>(type: "INTEGER", nullable: false),
                    ActualizadoEn = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_LineasCuenta", x => x.Id);
                    // Restrict makes deleting an account fail while any of its lines still exists,
                    // so the lines must be removed first. This matches the Restrict delete
                    // behavior declared on the Lineas relationship in the target model.
                    table.ForeignKey(
                        name: "FK_LineasCuenta_Cuentas_CuentaId",
                        column: x => x.CuentaId,
                        principalTable: "Cuentas",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // This index serves lookups filtered by tenant, branch and active flag, in that
            // left-to-right order.
            migrationBuilder.CreateIndex(
                name: "IX_AreasServicio_TenantId_SucursalId_Activa",
                table: "AreasServicio",
                columns: new[] { "TenantId", "SucursalId", "Activa" });

            // This index lets a query find the child accounts of a parent within one tenant.
            migrationBuilder.CreateIndex(
                name: "IX_Cuentas_TenantId_CuentaPadreId",
                table: "Cuentas",
                columns: new[] { "TenantId", "CuentaPadreId" });

            // The index is not unique, so the database does not reject repeated ConsecutivoInterno
            // values or many NULLs within the same tenant and branch.
            migrationBuilder.CreateIndex(
                name: "IX_Cuentas_TenantId_SucursalId_ConsecutivoInterno",
                table: "Cuentas",
                columns: new[] { "TenantId", "SucursalId", "ConsecutivoInterno" });

            // This index serves listing accounts of one tenant and branch by Estado.
            migrationBuilder.CreateIndex(
                name: "IX_Cuentas_TenantId_SucursalId_Estado",
                table: "Cuentas",
                columns: new[] { "TenantId", "SucursalId", "Estado" });

            // This single-column index covers joins and foreign-key checks on CuentaId alone. The
            // composite index below starts with TenantId, so it cannot serve lookups on CuentaId
            // by itself.
            migrationBuilder.CreateIndex(
                name: "IX_LineasCuenta_CuentaId",
                table: "LineasCuenta",
                column: "CuentaId");

            // This index serves lookups of one account's lines by state within a tenant.
            migrationBuilder.CreateIndex(
                name: "IX_LineasCuenta_TenantId_CuentaId_Estado",
                table: "LineasCuenta",
                columns: new[] { "TenantId", "CuentaId", "Estado" });

            // This index serves listing tables of one area within a tenant and branch.
            migrationBuilder.CreateIndex(
                name: "IX_Mesas_TenantId_SucursalId_AreaServicioId",
                table: "Mesas",
                columns: new[] { "TenantId", "SucursalId", "AreaServicioId" });

            // This index serves lookups of the payments made against one account within a tenant.
            migrationBuilder.CreateIndex(
                name: "IX_Pagos_TenantId_CuentaId",
                table: "Pagos",
                columns: new[] { "TenantId", "CuentaId" });

            // This index serves lookups of payments by shift and state within a tenant.
            migrationBuilder.CreateIndex(
                name: "IX_Pagos_TenantId_TurnoCajaId_Estado",
                table: "Pagos",
                columns: new[] { "TenantId", "TurnoCajaId", "Estado" });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // AreasServicio, Mesas and Pagos have no foreign keys, so their place in this sequence
            // does not matter. Dropping a table in SQLite also removes its indexes, so no index is
            // dropped separately.
            migrationBuilder.DropTable(
                name: "AreasServicio");

            migrationBuilder.DropTable(
                name: "LineasCuenta");

            migrationBuilder.DropTable(
                name: "Mesas");

            migrationBuilder.DropTable(
                name: "Pagos");

            // Cuentas is dropped last because LineasCuenta references it with Restrict. Dropping
            // Cuentas while LineasCuenta still held rows pointing to it would violate that key.
            migrationBuilder.DropTable(
                name: "Cuentas");
        }
    }
}
