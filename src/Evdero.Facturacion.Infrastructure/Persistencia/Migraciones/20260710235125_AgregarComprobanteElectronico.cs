/*
 * Creates the SQLite schema for stored electronic receipts as three tables in a parent, child and
 * grandchild chain: a receipt header, its numbered lines, and the additional taxes on each line.
 * Each receipt row is flat, with column groups that share a prefix (Emisor_, Receptor_,
 * Referencia_, Resumen_). Lines point to their receipt, and additional taxes point to their line,
 * through cascading foreign keys. Unique indexes are created after all tables exist, and they set
 * which keys may not repeat: the numeric key, the consecutive number within a tenant, and the line
 * number within one receipt.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Evdero.Facturacion.Infrastructure.Persistencia.Migraciones
{
    /// <inheritdoc />
    [DbContext(typeof(FacturacionDbContext))]
    [Migration("20260710235125_AgregarComprobanteElectronico")]
    public partial class AgregarComprobanteElectronico : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Ids and tenant, branch and account keys are BLOB byte arrays, and only CuentaId may
            // be null. Timestamps are long INTEGER values. Every Receptor_ and Referencia_ column
            // is nullable, so a receipt can be saved with no receiver or reference data. Every
            // Emisor_ and Resumen_ column except the optional name, phone and barrio is required,
            // so an insert without issuer identity or totals fails. Decimals use SQLite TEXT, so
            // precision and scale describe the model rather than limiting storage. TipoCambio
            // keeps five decimal places, while the Resumen_ amounts keep four.
            migrationBuilder.CreateTable(
                name: "ComprobantesElectronicos",
                columns: table => new
                {
                    Id = table.Column<byte[]>(type: "BLOB", nullable: false),
                    TenantId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    SucursalId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    CuentaId = table.Column<byte[]>(type: "BLOB", nullable: true),
                    TipoComprobante = table.Column<int>(type: "INTEGER", nullable: false),
                    ClaveNumerica = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                    NumeroConsecutivo = table.Column<string>(type: "TEXT", maxLength: 20, nullable: false),
                    SituacionClave = table.Column<int>(type: "INTEGER", nullable: false),
                    TipoCambio = table.Column<decimal>(type: "TEXT", precision: 18, scale: 5, nullable: true),
                    Estado = table.Column<int>(type: "INTEGER", nullable: false),
                    IntentosTransmision = table.Column<int>(type: "INTEGER", nullable: false),
                    MotivoRechazo = table.Column<string>(type: "TEXT", maxLength: 500, nullable: true),
                    CreadoEn = table.Column<long>(type: "INTEGER", nullable: false),
                    ActualizadoEn = table.Column<long>(type: "INTEGER", nullable: false),
                    Emisor_NombreLegal = table.Column<string>(type: "TEXT", maxLength: 100, nullable: false),
                    Emisor_NombreComercial = table.Column<string>(type: "TEXT", maxLength: 100, nullable: true),
                    Emisor_CorreoElectronico = table.Column<string>(type: "TEXT", maxLength: 160, nullable: false),
                    Emisor_Telefono = table.Column<string>(type: "TEXT", maxLength: 20, nullable: true),
                    Emisor_CodigoActividadEconomica = table.Column<string>(type: "TEXT", maxLength: 6, nullable: false),
                    Emisor_Identificacion_Numero = table.Column<string>(type: "TEXT", maxLength: 20, nullable: false),
                    Emisor_Identificacion_Tipo = table.Column<int>(type: "INTEGER", nullable: false),
                    Emisor_Ubicacion_Provincia = table.Column<int>(type: "INTEGER", nullable: false),
                    Emisor_Ubicacion_Canton = table.Column<int>(type: "INTEGER", nullable: false),
                    Emisor_Ubicacion_Distrito = table.Column<int>(type: "INTEGER", nullable: false),
                    Emisor_Ubicacion_Barrio = table.Column<string>(type: "TEXT", maxLength: 160, nullable: true),
                    Receptor_NombreLegal = table.Column<string>(type: "TEXT", maxLength: 100, nullable: true),
                    Receptor_CorreoElectronico = table.Column<string>(type: "TEXT", maxLength: 160, nullable: true),
                    Receptor_Telefono = table.Column<string>(type: "TEXT", maxLength: 20, nullable: true),
                    Receptor_Identificacion_Numero = table.Column<string>(type: "TEXT", maxLength: 20, nullable: true),
                    Receptor_Identificacion_Tipo = table.Column<int>(type: "INTEGER", nullable: true),
                    Receptor_Ubicacion_Provincia = table.Column<int>(type: "INTEGER", nullable: true),
                    Receptor_Ubicacion_Canton = table.Column<int>(type: "INTEGER", nullable: true),
                    Receptor_Ubicacion_Distrito = table.Column<int>(type: "INTEGER", nullable: true),
                    Receptor_Ubicacion_Barrio = table.Column<string>(type: "TEXT", maxLength: 160, nullable: true),
                    Referencia_TipoDocumento = table.Column<int>(type: "INTEGER", nullable: true),
                    Referencia_NumeroConsecutivo = table.Column<string>(type: "TEXT", maxLength: 20, nullable: true),
                    Referencia_FechaEmision = table.Column<DateOnly>(type: "TEXT", nullable: true),
                    Referencia_Codigo = table.Column<int>(type: "INTEGER", nullable: true),
                    Referencia_Razon = table.Column<string>(type: "TEXT", maxLength: 180, nullable: true),
                    Resumen_Mercancias_Gravado = table.Column<decimal>(type: "TEXT", precision: 18, scale: 4, nullable: false),
                    Resumen_Mercancias_Exento = table.Column<decimal>(type: "TEXT", precision: 18, scale: 4, nullable: false),
                    Resumen_Mercancias_NoSujeto = table.Column<decimal>(type: "TEXT", precision: 18, scale: 4, nullable: false),
                    Resumen_Servicios_Gravado = table.Column<decimal>(type: "TEXT", precision: 18, scale: 4, nullable: false),
                    Resumen_Servicios_Exento = table.Column<decimal>(type: "TEXT", precision: 18, scale: 4, nullable: false),
                    Resumen_Servicios_NoSujeto = table.Column<decimal>(type: "TEXT", precision: 18, scale: 4, nullable: false),
                    Resumen_TotalVenta = table.Column<decimal>(type: "TEXT", precision: 18, scale: 4, nullable: false),
                    Resumen_TotalDescuentos = table.Column<decimal>(type: "TEXT", precision: 18, scale: 4, nullable: false),
                    Resumen_TotalVentaNeta = table.Column<decimal>(type: "TEXT", precision: 18, scale: 4, nullable: false),
                    Resumen_TotalImpuestoIva = table.Column<decimal>(type: "TEXT", precision: 18, scale: 4, nullable: false),
                    Resumen_TotalImpuestosAdicionales = table.Column<decimal>(type: "TEXT", precision: 18, scale: 4, nullable: false),
                    Resumen_TotalComprobante = table.Column<decimal>(type: "TEXT", precision: 18, scale: 4, nullable: false)
                },
                constraints: table =>
                {
                    // The byte-array Id is the only key here. Lookups by ClaveNumerica or by
                    // tenant and consecutive number rely on the unique indexes created further
                    // down.
                    table.PrimaryKey("PK_ComprobantesElectronicos", x => x.Id);
                });

            // Created after ComprobantesElectronicos so the tables follow the foreign key chain.
            // Cantidad and TasaIva are decimal columns, while the price, discount, subtotal, tax
            // and total amounts are string columns with no length limit. Whatever reads and writes
            // those string columns decides their text format. TasaIva has precision 5 and scale 2,
            // so a rate such as 13.00 fits, and the largest value the model describes is 999.99.
            migrationBuilder.CreateTable(
                name: "LineasComprobante",
                columns: table => new
                {
                    Id = table.Column<byte[]>(type: "BLOB", nullable: false),
                    ComprobanteElectronicoId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    NumeroLinea = table.Column<int>(type: "INTEGER", nullable: false),
                    CodigoCabys = table.Column<string>(type: "TEXT", maxLength: 13, nullable: false),
                    Detalle = table.Column<string>(type: "TEXT", maxLength: 200, nullable: false),
                    Cantidad = table.Column<decimal>(type: "TEXT", nullable: false),
                    UnidadMedida = table.Column<string>(type: "TEXT", maxLength: 16, nullable: false),
                    PrecioUnitario = table.Column<string>(type: "TEXT", nullable: false),
                    MontoTotal = table.Column<string>(type: "TEXT", nullable: false),
                    MontoDescuento = table.Column<string>(type: "TEXT", nullable: false),
                    NaturalezaDescuento = table.Column<string>(type: "TEXT", maxLength: 80, nullable: true),
                    SubTotal = table.Column<string>(type: "TEXT", nullable: false),
                    CodigoTarifaIva = table.Column<int>(type: "INTEGER", nullable: false),
                    TasaIva = table.Column<decimal>(type: "TEXT", precision: 5, scale: 2, nullable: false),
                    MontoImpuestoIva = table.Column<string>(type: "TEXT", nullable: false),
                    MontoTotalLinea = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Like the receipt, a line has its own byte-array Id, so line identity does
                    // not depend on NumeroLinea. NumeroLinea is made unique only per receipt by
                    // the composite index below.
                    table.PrimaryKey("PK_LineasComprobante", x => x.Id);
                    // Deleting a receipt deletes all of its lines. Through the next table's
                    // cascade, that also deletes every additional tax on those lines, so a single
                    // header delete removes the whole tree.
                    table.ForeignKey(
                        name: "FK_LineasComprobante_ComprobantesElectronicos_ComprobanteElectronicoId",
                        column: x => x.ComprobanteElectronicoId,
                        principalTable: "ComprobantesElectronicos",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Each row holds one additional tax, with an integer code and a text amount, for one
            // line. The line is the only parent, and this table has no direct link to the receipt.
            migrationBuilder.CreateTable(
                name: "ImpuestosAdicionalesLinea",
                columns: table => new
                {
                    Id = table.Column<byte[]>(type: "BLOB", nullable: false),
                    Codigo = table.Column<int>(type: "INTEGER", nullable: false),
                    Monto = table.Column<string>(type: "TEXT", nullable: false),
                    LineaComprobanteId = table.Column<byte[]>(type: "BLOB", nullable: false)
                },
                constraints: table =>
                {
                    // No unique constraint covers LineaComprobanteId and Codigo together, so one
                    // line may carry several additional taxes, including repeats of the same code.
                    table.PrimaryKey("PK_ImpuestosAdicionalesLinea", x => x.Id);
                    // Deleting a line removes its additional taxes. A tax row cannot be inserted
                    // unless its LineaComprobanteId already exists in LineasComprobante.
                    table.ForeignKey(
                        name: "FK_ImpuestosAdicionalesLinea_LineasComprobante_LineaComprobanteId",
                        column: x => x.LineaComprobanteId,
                        principalTable: "LineasComprobante",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // ClaveNumerica is unique across the whole table, not per tenant. A second receipt
            // with the same key fails on insert even if it belongs to a different TenantId.
            migrationBuilder.CreateIndex(
                name: "IX_ComprobantesElectronicos_ClaveNumerica",
                table: "ComprobantesElectronicos",
                column: "ClaveNumerica",
                unique: true);

            // The consecutive number only has to be unique within a tenant. For example, tenant A
            // and tenant B may each hold one receipt with the same NumeroConsecutivo, but a second
            // such receipt for tenant A is rejected.
            migrationBuilder.CreateIndex(
                name: "IX_ComprobantesElectronicos_TenantId_NumeroConsecutivo",
                table: "ComprobantesElectronicos",
                columns: new[] { "TenantId", "NumeroConsecutivo" },
                unique: true);

            // A non-unique index so that finding a line's taxes, and cascading a line delete, does
            // not scan the whole table. Many rows may share one LineaComprobanteId.
            migrationBuilder.CreateIndex(
                name: "IX_ImpuestosAdicionalesLinea_LineaComprobanteId",
                table: "ImpuestosAdicionalesLinea",
                column: "LineaComprobanteId");

            migrationBuilder.CreateIndex(
                name: "IX_LineasComprobante_ComprobanteElectronicoId_NumeroLinea",
                table: "LineasComprobante",
                columns: new[] { "ComprobanteElectronicoId", "NumeroLinea" },
                unique: true);
        }
    }
}
