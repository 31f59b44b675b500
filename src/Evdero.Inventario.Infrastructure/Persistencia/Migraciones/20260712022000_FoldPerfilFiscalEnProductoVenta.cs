/*
 * Moves fiscal data from a shared fiscal-profile table onto each sale product row, as an EF Core
 * migration for SQLite. Up adds five fiscal columns to ProductosVenta and copies into them the
 * values of the profile each product points to. It then creates a per-product additional-tax table
 * and fills it from the profile-level one. Only after both copies does it drop the profile tables,
 * the index and the PerfilFiscalId column, so the steps must keep that order. Down rebuilds the
 * earlier schema but copies no data back into the recreated tables.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Migrations;

namespace Evdero.Inventario.Infrastructure.Persistencia.Migraciones
{
    /// <inheritdoc />
    public partial class FoldPerfilFiscalEnProductoVenta : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The new columns are non-null, so each one gets a default that existing rows take
            // when the column is added. Rows whose profile is not found keep these defaults,
            // because the later UPDATE skips them.
            migrationBuilder.AddColumn<string>(
                name: "CodigoCabys",
                table: "ProductosVenta",
                type: "TEXT",
                maxLength: 13,
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<int>(
                name: "CodigoTarifaIva",
                table: "ProductosVenta",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);

            // The SQLite provider stores decimals as TEXT. Precision 5 and scale 2 match the
            // TasaIva column that Down recreates on PerfilesFiscales, so a rate such as 13.00
            // copies across unchanged.
            migrationBuilder.AddColumn<decimal>(
                name: "TasaIva",
                table: "ProductosVenta",
                type: "TEXT",
                precision: 5,
                scale: 2,
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<int>(
                name: "TipoImpuesto",
                table: "ProductosVenta",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<string>(
                name: "UnidadMedidaFiscal",
                table: "ProductosVenta",
                type: "TEXT",
                maxLength: 16,
                nullable: false,
                defaultValue: "");

            // Each column is filled by a correlated subquery on the product's PerfilFiscalId. The
            // WHERE EXISTS guard matters because a subquery that finds no profile yields NULL,
            // which the new non-null columns would reject. For example, a product whose profile
            // has TasaIva 13 and CodigoCabys from that profile gets both values copied, while a
            // product with an unmatched id keeps 0 and the empty default.
            migrationBuilder.Sql("""
                UPDATE ProductosVenta
                SET CodigoCabys = (SELECT CodigoCabys FROM PerfilesFiscales WHERE PerfilesFiscales.Id = ProductosVenta.PerfilFiscalId),
                    CodigoTarifaIva = (SELECT CodigoTarifaIva FROM PerfilesFiscales WHERE PerfilesFiscales.Id = ProductosVenta.PerfilFiscalId),
                    TasaIva = (SELECT TasaIva FROM PerfilesFiscales WHERE PerfilesFiscales.Id = ProductosVenta.PerfilFiscalId),
                    TipoImpuesto = (SELECT TipoImpuesto FROM PerfilesFiscales WHERE PerfilesFiscales.Id = ProductosVenta.PerfilFiscalId),
                    UnidadMedidaFiscal = (SELECT UnidadMedidaFiscal FROM PerfilesFiscales WHERE PerfilesFiscales.Id = ProductosVenta.PerfilFiscalId)
                WHERE EXISTS (SELECT 1 FROM PerfilesFiscales WHERE PerfilesFiscales.Id = ProductosVenta.PerfilFiscalId);
                """);

            // The table must exist before the INSERT below fills it. Its unique index is added
            // only after that copy.
            migrationBuilder.CreateTable(
                name: "ImpuestosAdicionalesProducto",
                columns: table => new
                {
                    Id = table.Column<byte[]>(type: "BLOB", nullable: false),
                    Codigo = table.Column<int>(type: "INTEGER", nullable: false),
                    TipoCalculo = table.Column<int>(type: "INTEGER", nullable: false),
                    Valor = table.Column<decimal>(type: "TEXT", precision: 18, scale: 4, nullable: false),
                    ProductoVentaId = table.Column<byte[]>(type: "BLOB", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ImpuestosAdicionalesProducto", x => x.Id);
                    // Cascade delete means that deleting a product also deletes its additional-tax
                    // rows.
                    table.ForeignKey(
                        name: "FK_ImpuestosAdicionalesProducto_ProductosVenta_ProductoVentaId",
                        column: x => x.ProductoVentaId,
                        principalTable: "ProductosVenta",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Each product gets its own copy of every additional tax of its profile, and
            // randomblob(16) supplies a fresh 16-byte Id for each copied row. For example, a
            // profile shared by three products, with two taxes, yields six rows: two per product.
            migrationBuilder.Sql("""
                INSERT INTO ImpuestosAdicionalesProducto (Id, Codigo, TipoCalculo, Valor, ProductoVentaId)
                SELECT randomblob(16), iapf.Codigo, iapf.TipoCalculo, iapf.Valor, pv.Id
                FROM ImpuestosAdicionalesPerfilFiscal iapf
                JOIN ProductosVenta pv ON pv.PerfilFiscalId = iapf.PerfilFiscalProductoId;
                """);

            // This index can be built after the copy because each product has one profile, and the
            // old table was unique on profile plus Codigo. That keeps every product plus Codigo
            // pair unique as well.
            migrationBuilder.CreateIndex(
                name: "IX_ImpuestosAdicionalesProducto_ProductoVentaId_Codigo",
                table: "ImpuestosAdicionalesProducto",
                columns: ["ProductoVentaId", "Codigo"],
                unique: true);

            // The child table is dropped first because its foreign key references
            // PerfilesFiscales.
            migrationBuilder.DropTable(
                name: "ImpuestosAdicionalesPerfilFiscal");

            migrationBuilder.DropTable(
                name: "PerfilesFiscales");

            // The index includes PerfilFiscalId, so it is removed before that column is dropped.
            migrationBuilder.DropIndex(
                name: "IX_ProductosVenta_TenantId_PerfilFiscalId",
                table: "ProductosVenta");

            migrationBuilder.DropColumn(
                name: "PerfilFiscalId",
                table: "ProductosVenta");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down drops the per-product tax table and the five fiscal columns, so the values
            // copied in Up are not carried back.
            migrationBuilder.DropTable(
                name: "ImpuestosAdicionalesProducto");

            migrationBuilder.DropColumn(
                name: "CodigoCabys",
                table: "ProductosVenta");

            migrationBuilder.DropColumn(
                name: "CodigoTarifaIva",
                table: "ProductosVenta");

            migrationBuilder.DropColumn(
                name: "TasaIva",
                table: "ProductosVenta");

            migrationBuilder.DropColumn(
                name: "TipoImpuesto",
                table: "ProductosVenta");

            migrationBuilder.DropColumn(
                name: "UnidadMedidaFiscal",
                table: "ProductosVenta");

            // The column is restored as non-null, so every existing row receives the given
            // default. Because PerfilesFiscales is recreated empty, no product ends up linked to a
            // profile.
            migrationBuilder.AddColumn<byte[]>(
                name: "PerfilFiscalId",
                table: "ProductosVenta",
                type: "BLOB",
                nullable: false,
                defaultValue: new byte[0]);

            // CreadoEn and ActualizadoEn are stored as INTEGER longs. The table comes back without
            // rows.
            migrationBuilder.CreateTable(
                name: "PerfilesFiscales",
                columns: table => new
                {
                    Id = table.Column<byte[]>(type: "BLOB", nullable: false),
                    ActualizadoEn = table.Column<long>(type: "INTEGER", nullable: false),
                    CodigoCabys = table.Column<string>(type: "TEXT", maxLength: 13, nullable: false),
                    CodigoTarifaIva = table.Column<int>(type: "INTEGER", nullable: false),
                    CreadoEn = table.Column<long>(type: "INTEGER", nullable: false),
                    Nombre = table.Column<string>(type: "TEXT", maxLength: 64, nullable: false),
                    TasaIva = table.Column<decimal>(type: "TEXT", precision: 5, scale: 2, nullable: false),
                    TenantId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    TipoImpuesto = table.Column<int>(type: "INTEGER", nullable: false),
                    UnidadMedidaFiscal = table.Column<string>(type: "TEXT", maxLength: 16, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PerfilesFiscales", x => x.Id);
                });

            // This table is created after PerfilesFiscales because its foreign key references that
            // table's Id.
            migrationBuilder.CreateTable(
                name: "ImpuestosAdicionalesPerfilFiscal",
                columns: table => new
                {
                    Id = table.Column<byte[]>(type: "BLOB", nullable: false),
                    Codigo = table.Column<int>(type: "INTEGER", nullable: false),
                    PerfilFiscalProductoId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    TipoCalculo = table.Column<int>(type: "INTEGER", nullable: false),
                    Valor = table.Column<decimal>(type: "TEXT", precision: 18, scale: 4, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ImpuestosAdicionalesPerfilFiscal", x => x.Id);
                    table.ForeignKey(
                        name: "FK_ImpuestosAdicionalesPerfilFiscal_PerfilesFiscales_PerfilFiscalProductoId",
                        column: x => x.PerfilFiscalProductoId,
                        principalTable: "PerfilesFiscales",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Unlike the indexes below, this one is not unique, so many products of a tenant may
            // share a profile.
            migrationBuilder.CreateIndex(
                name: "IX_ProductosVenta_TenantId_PerfilFiscalId",
                table: "ProductosVenta",
                columns: ["TenantId", "PerfilFiscalId"]);

            // A profile can hold at most one additional tax per Codigo.
            migrationBuilder.CreateIndex(
                name: "IX_ImpuestosAdicionalesPerfilFiscal_PerfilFiscalProductoId_Codigo",
                table: "ImpuestosAdicionalesPerfilFiscal",
                columns: ["PerfilFiscalProductoId", "Codigo"],
                unique: true);

            // Profile names must be unique within each tenant.
            migrationBuilder.CreateIndex(
                name: "IX_PerfilesFiscales_TenantId_Nombre",
                table: "PerfilesFiscales",
                columns: ["TenantId", "Nombre"],
                unique: true);
        }
    }
}
