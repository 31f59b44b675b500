/*
 * Builds the SQLite schema for the cash module in Up and removes it in Down. Up first creates the
 * five tables that declare no foreign keys. It then creates ArqueosDenominaciones and
 * TurnosTotalesPorMedio, whose foreign keys need ArqueosCaja and TurnosCaja to exist, and only
 * after that the eleven indexes. Down drops those two child tables before their parents.
 * Identifiers are BLOB columns and timestamps INTEGER; money is TEXT, as plain strings for amounts
 * such as Monto or Total and as decimals with a declared precision for rates and denomination
 * values.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Evdero.Caja.Infrastructure.Persistencia.Migraciones
{
    /// <inheritdoc />
    public partial class InicialCaja : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // ArqueosCaja holds TurnoCajaId only as a value with no foreign key, so SQLite neither
            // checks that the turno exists nor removes the arqueo when that turno is deleted. Its
            // six expected, counted and difference amounts are required here, while the same-named
            // columns in TurnosCaja accept null.
            migrationBuilder.CreateTable(
                name: "ArqueosCaja",
                columns: table => new
                {
                    Id = table.Column<byte[]>(type: "BLOB", nullable: false),
                    TenantId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    SucursalId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    TurnoCajaId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    ModoConteo = table.Column<int>(type: "INTEGER", nullable: false),
                    EfectivoEsperadoCrc = table.Column<string>(type: "TEXT", nullable: false),
                    EfectivoEsperadoUsd = table.Column<string>(type: "TEXT", nullable: false),
                    EfectivoContadoCrc = table.Column<string>(type: "TEXT", nullable: false),
                    EfectivoContadoUsd = table.Column<string>(type: "TEXT", nullable: false),
                    DiferenciaCrc = table.Column<string>(type: "TEXT", nullable: false),
                    DiferenciaUsd = table.Column<string>(type: "TEXT", nullable: false),
                    UsuarioArqueoId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    UsuarioAutorizaId = table.Column<byte[]>(type: "BLOB", nullable: true),
                    Fecha = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // The key is Id alone, so one turno can have several arqueos; the (TenantId,
                    // TurnoCajaId) index created later speeds their lookup but does not limit
                    // them.
                    table.PrimaryKey("PK_ArqueosCaja", x => x.Id);
                });

            // Motivo carries maxLength 256 and ComprobanteGastoPath 512, but SQLite stores TEXT of
            // any length, so these limits hold only where the application checks them.
            // UsuarioAutorizaId and ComprobanteGastoPath are the only nullable columns of this
            // table.
            migrationBuilder.CreateTable(
                name: "MovimientosCaja",
                columns: table => new
                {
                    Id = table.Column<byte[]>(type: "BLOB", nullable: false),
                    TenantId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    SucursalId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    TurnoCajaId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    Tipo = table.Column<int>(type: "INTEGER", nullable: false),
                    Monto = table.Column<string>(type: "TEXT", nullable: false),
                    Motivo = table.Column<string>(type: "TEXT", maxLength: 256, nullable: false),
                    UsuarioId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    UsuarioAutorizaId = table.Column<byte[]>(type: "BLOB", nullable: true),
                    ComprobanteGastoPath = table.Column<string>(type: "TEXT", maxLength: 512, nullable: true),
                    Fecha = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // As in ArqueosCaja, TurnoCajaId is indexed but has no foreign key, so
                    // deleting a turno leaves its movimientos in place.
                    table.PrimaryKey("PK_MovimientosCaja", x => x.Id);
                });

            // Every column is required except FechaLiquidacion and LiquidadoPorUsuarioId, so a row
            // is valid with both null. Monto is a string column, not a decimal one.
            migrationBuilder.CreateTable(
                name: "PasivosServicio10",
                columns: table => new
                {
                    Id = table.Column<byte[]>(type: "BLOB", nullable: false),
                    TenantId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    TurnoCajaId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    CuentaId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    SucursalId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    Bolsa = table.Column<int>(type: "INTEGER", nullable: false),
                    Monto = table.Column<string>(type: "TEXT", nullable: false),
                    FechaDevengo = table.Column<long>(type: "INTEGER", nullable: false),
                    FechaLimiteLiquidacion = table.Column<long>(type: "INTEGER", nullable: false),
                    Estado = table.Column<int>(type: "INTEGER", nullable: false),
                    FechaLiquidacion = table.Column<long>(type: "INTEGER", nullable: true),
                    LiquidadoPorUsuarioId = table.Column<byte[]>(type: "BLOB", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PasivosServicio10", x => x.Id);
                });

            // TiposCambio has no TenantId, so its rates are shared by every tenant. Compra and
            // Venta are decimals stored as TEXT with precision 10 and scale 4, which allows up to
            // six digits before the point and four after, for example 512.3456; SQLite itself does
            // not enforce that precision.
            migrationBuilder.CreateTable(
                name: "TiposCambio",
                columns: table => new
                {
                    Id = table.Column<byte[]>(type: "BLOB", nullable: false),
                    Fecha = table.Column<long>(type: "INTEGER", nullable: false),
                    Compra = table.Column<decimal>(type: "TEXT", precision: 10, scale: 4, nullable: false),
                    Venta = table.Column<decimal>(type: "TEXT", precision: 10, scale: 4, nullable: false),
                    Fuente = table.Column<string>(type: "TEXT", maxLength: 32, nullable: false)
                },
                constraints: table =>
                {
                    // Fecha gets only a plain, non-unique index below, so two rates with the same
                    // Fecha are both accepted.
                    table.PrimaryKey("PK_TiposCambio", x => x.Id);
                });

            // TurnosCaja is created before TurnosTotalesPorMedio because that table's foreign key
            // names it. FechaCierre, UsuarioCierreId and the six Efectivo and Diferencia columns
            // are nullable, while FondoInicialCrc, FondoInicialUsd, TipoCambioApertura,
            // UsuarioAperturaId and FechaApertura are required.
            migrationBuilder.CreateTable(
                name: "TurnosCaja",
                columns: table => new
                {
                    Id = table.Column<byte[]>(type: "BLOB", nullable: false),
                    NumeroTurno = table.Column<string>(type: "TEXT", maxLength: 64, nullable: false),
                    TenantId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    SucursalId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    CajaId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    FondoInicialCrc = table.Column<string>(type: "TEXT", nullable: false),
                    FondoInicialUsd = table.Column<string>(type: "TEXT", nullable: false),
                    TipoCambioApertura = table.Column<decimal>(type: "TEXT", precision: 10, scale: 4, nullable: false),
                    UsuarioAperturaId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    FechaApertura = table.Column<long>(type: "INTEGER", nullable: false),
                    Estado = table.Column<int>(type: "INTEGER", nullable: false),
                    FechaCierre = table.Column<long>(type: "INTEGER", nullable: true),
                    UsuarioCierreId = table.Column<byte[]>(type: "BLOB", nullable: true),
                    EfectivoEsperadoCrc = table.Column<string>(type: "TEXT", nullable: true),
                    EfectivoEsperadoUsd = table.Column<string>(type: "TEXT", nullable: true),
                    EfectivoContadoCrc = table.Column<string>(type: "TEXT", nullable: true),
                    EfectivoContadoUsd = table.Column<string>(type: "TEXT", nullable: true),
                    DiferenciaCrc = table.Column<string>(type: "TEXT", nullable: true),
                    DiferenciaUsd = table.Column<string>(type: "TEXT", nullable: true),
                    CreadoEn = table.Column<long>(type: "INTEGER", nullable: false),
                    ActualizadoEn = table.Column<long>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // Id is the key; NumeroTurno and CajaId get their own uniqueness rules from
                    // the indexes created at the end of Up.
                    table.PrimaryKey("PK_TurnosCaja", x => x.Id);
                });

            // Created after ArqueosCaja so that its foreign key has a target. ValorDenominacion
            // has precision 12 and scale 2, which allows up to ten digits before the point and two
            // after, for example 20000.00.
            migrationBuilder.CreateTable(
                name: "ArqueosDenominaciones",
                columns: table => new
                {
                    Id = table.Column<byte[]>(type: "BLOB", nullable: false),
                    Moneda = table.Column<int>(type: "INTEGER", nullable: false),
                    ValorDenominacion = table.Column<decimal>(type: "TEXT", precision: 12, scale: 2, nullable: false),
                    Cantidad = table.Column<int>(type: "INTEGER", nullable: false),
                    ArqueoCajaId = table.Column<byte[]>(type: "BLOB", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ArqueosDenominaciones", x => x.Id);
                    // Cascade: deleting an ArqueosCaja row also deletes every denomination row
                    // whose ArqueoCajaId matches it.
                    table.ForeignKey(
                        name: "FK_ArqueosDenominaciones_ArqueosCaja_ArqueoCajaId",
                        column: x => x.ArqueoCajaId,
                        principalTable: "ArqueosCaja",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "TurnosTotalesPorMedio",
                columns: table => new
                {
                    Id = table.Column<byte[]>(type: "BLOB", nullable: false),
                    MedioPago = table.Column<int>(type: "INTEGER", nullable: false),
                    Total = table.Column<string>(type: "TEXT", nullable: false),
                    TurnoCajaId = table.Column<byte[]>(type: "BLOB", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TurnosTotalesPorMedio", x => x.Id);
                    // Deleting a TurnosCaja row deletes its per-MedioPago totals. Arqueos,
                    // movimientos and pasivos have no foreign key to TurnosCaja and stay behind.
                    table.ForeignKey(
                        name: "FK_TurnosTotalesPorMedio_TurnosCaja_TurnoCajaId",
                        column: x => x.TurnoCajaId,
                        principalTable: "TurnosCaja",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // TenantId leads, so a lookup by tenant alone can also use this index.
            migrationBuilder.CreateIndex(
                name: "IX_ArqueosCaja_TenantId_TurnoCajaId",
                table: "ArqueosCaja",
                columns: new[] { "TenantId", "TurnoCajaId" });

            // A second row with the same arqueo, the same Moneda and ValorDenominacion 5000.00 is
            // rejected, so recounting a denomination means updating Cantidad on the existing row.
            // A different Moneda or a different value makes the new row valid.
            migrationBuilder.CreateIndex(
                name: "IX_ArqueosDenominaciones_ArqueoCajaId_Moneda_ValorDenominacion",
                table: "ArqueosDenominaciones",
                columns: new[] { "ArqueoCajaId", "Moneda", "ValorDenominacion" },
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_MovimientosCaja_TenantId_TurnoCajaId",
                table: "MovimientosCaja",
                columns: new[] { "TenantId", "TurnoCajaId" });

            migrationBuilder.CreateIndex(
                name: "IX_PasivosServicio10_TenantId_CuentaId",
                table: "PasivosServicio10",
                columns: new[] { "TenantId", "CuentaId" });

            // The column order lets one index serve a filter on TenantId and Estado followed by a
            // range on FechaLimiteLiquidacion, for example every row of one Estado whose limit is
            // earlier than a given time.
            migrationBuilder.CreateIndex(
                name: "IX_PasivosServicio10_TenantId_Estado_FechaLimiteLiquidacion",
                table: "PasivosServicio10",
                columns: new[] { "TenantId", "Estado", "FechaLimiteLiquidacion" });

            // Same pattern for one turno: TenantId and TurnoCajaId by equality, then Estado.
            migrationBuilder.CreateIndex(
                name: "IX_PasivosServicio10_TenantId_TurnoCajaId_Estado",
                table: "PasivosServicio10",
                columns: new[] { "TenantId", "TurnoCajaId", "Estado" });

            migrationBuilder.CreateIndex(
                name: "IX_TiposCambio_Fecha",
                table: "TiposCambio",
                column: "Fecha");

            // Only rows whose Estado is 1 or 3 take part in this unique index, so each CajaId has
            // at most one such row, across all tenants. A caja may have any number of rows with
            // other Estado values. A second row with Estado 1 or 3 for the same CajaId is
            // rejected, even when the existing row has the other of those two values.
            migrationBuilder.CreateIndex(
                name: "IX_TurnosCaja_CajaId",
                table: "TurnosCaja",
                column: "CajaId",
                unique: true,
                filter: "\"Estado\" IN (1, 3)");

            // NumeroTurno is unique only within a tenant, so two tenants may use the same number.
            migrationBuilder.CreateIndex(
                name: "IX_TurnosCaja_TenantId_NumeroTurno",
                table: "TurnosCaja",
                columns: new[] { "TenantId", "NumeroTurno" },
                unique: true);

            // Non-unique; it serves listing the turnos of one sucursal by Estado.
            migrationBuilder.CreateIndex(
                name: "IX_TurnosCaja_TenantId_SucursalId_Estado",
                table: "TurnosCaja",
                columns: new[] { "TenantId", "SucursalId", "Estado" });

            // At most one row per MedioPago in each turno, so changing a method's total means
            // updating its existing row.
            migrationBuilder.CreateIndex(
                name: "IX_TurnosTotalesPorMedio_TurnoCajaId_MedioPago",
                table: "TurnosTotalesPorMedio",
                columns: new[] { "TurnoCajaId", "MedioPago" },
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down drops the two tables that hold foreign keys first, so no remaining row points
            // at ArqueosCaja or TurnosCaja when those tables are dropped.
            migrationBuilder.DropTable(
                name: "ArqueosDenominaciones");

            migrationBuilder.DropTable(
                name: "MovimientosCaja");

            migrationBuilder.DropTable(
                name: "PasivosServicio10");

            migrationBuilder.DropTable(
                name: "TiposCambio");

            migrationBuilder.DropTable(
                name: "TurnosTotalesPorMedio");

            migrationBuilder.DropTable(
                name: "ArqueosCaja");

            // TurnosCaja is dropped after TurnosTotalesPorMedio, whose foreign key referenced it.
            migrationBuilder.DropTable(
                name: "TurnosCaja");
        }
    }
}
