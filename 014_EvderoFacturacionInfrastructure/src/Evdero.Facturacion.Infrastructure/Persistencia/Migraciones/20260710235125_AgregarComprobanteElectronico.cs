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
            migrationBuilder.CreateTable(
                name: "ComprobantesElectronicos",
                columns: table => new
                {
                    Id = table.Column<byte[]>(type: "BLOB", nullable: false),
                    TenantId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    VentaId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    HaciendaEnvioId = table.Column<byte[]>(type: "BLOB", nullable: true),
                    Tipo = table.Column<int>(type: "INTEGER", nullable: false),
                    ClaveNumerica = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                    NumeroConsecutivo = table.Column<string>(type: "TEXT", maxLength: 20, nullable: false),
                    CondicionVenta = table.Column<int>(type: "INTEGER", nullable: false),
                    TipoCambio = table.Column<decimal>(type: "TEXT", precision: 18, scale: 5, nullable: true),
                    Estado = table.Column<int>(type: "INTEGER", nullable: false),
                    MedioPago = table.Column<int>(type: "INTEGER", nullable: false),
                    MensajeRechazo = table.Column<string>(type: "TEXT", maxLength: 500, nullable: true),
                    FechaEmision = table.Column<long>(type: "INTEGER", nullable: false),
                    FechaActualizacion = table.Column<long>(type: "INTEGER", nullable: false),
                    CodigoActividad = table.Column<string>(type: "TEXT", maxLength: 6, nullable: false),
                    EmisorNombre = table.Column<string>(type: "TEXT", maxLength: 160, nullable: false),
                    EmisorNombreComercial = table.Column<string>(type: "TEXT", maxLength: 100, nullable: true),
                    EmisorCorreoElectronico = table.Column<string>(type: "TEXT", maxLength: 100, nullable: false),
                    EmisorTelefono = table.Column<string>(type: "TEXT", maxLength: 20, nullable: true),
                    EmisorNumeroIdentificacion = table.Column<string>(type: "TEXT", maxLength: 20, nullable: false),
                    EmisorTipoIdentificacion = table.Column<int>(type: "INTEGER", nullable: false),
                    EmisorOtrasSenas = table.Column<string>(type: "TEXT", maxLength: 160, nullable: true),
                    EmisorProvincia = table.Column<int>(type: "INTEGER", nullable: false),
                    EmisorCanton = table.Column<int>(type: "INTEGER", nullable: false),
                    EmisorDistrito = table.Column<int>(type: "INTEGER", nullable: false),
                    EmisorBarrio = table.Column<int>(type: "INTEGER", nullable: true),
                    ReferenciaFechaEmision = table.Column<DateOnly>(type: "TEXT", nullable: true),
                    ReferenciaNumero = table.Column<string>(type: "TEXT", maxLength: 20, nullable: true),
                    ReferenciaRazon = table.Column<string>(type: "TEXT", maxLength: 180, nullable: true),
                    ReferenciaCodigo = table.Column<int>(type: "INTEGER", nullable: true),
                    ReceptorNombre = table.Column<string>(type: "TEXT", maxLength: 160, nullable: true),
                    ReceptorCorreoElectronico = table.Column<string>(type: "TEXT", maxLength: 100, nullable: true),
                    ReceptorTelefono = table.Column<string>(type: "TEXT", maxLength: 20, nullable: true),
                    ReceptorNumeroIdentificacion = table.Column<string>(type: "TEXT", maxLength: 20, nullable: true),
                    ReceptorTipoIdentificacion = table.Column<int>(type: "INTEGER", nullable: true),
                    ReceptorOtrasSenas = table.Column<string>(type: "TEXT", maxLength: 160, nullable: true),
                    ReceptorProvincia = table.Column<int>(type: "INTEGER", nullable: true),
                    ReceptorCanton = table.Column<int>(type: "INTEGER", nullable: true),
                    ReceptorDistrito = table.Column<int>(type: "INTEGER", nullable: true),
                    TotalServiciosGravados = table.Column<decimal>(type: "TEXT", precision: 18, scale: 4, nullable: false),
                    TotalServiciosExentos = table.Column<decimal>(type: "TEXT", precision: 18, scale: 4, nullable: false),
                    TotalMercanciasGravadas = table.Column<decimal>(type: "TEXT", precision: 18, scale: 4, nullable: false),
                    TotalMercanciasExentas = table.Column<decimal>(type: "TEXT", precision: 18, scale: 4, nullable: false),
                    TotalGravado = table.Column<decimal>(type: "TEXT", precision: 18, scale: 4, nullable: false),
                    TotalExento = table.Column<decimal>(type: "TEXT", precision: 18, scale: 4, nullable: false),
                    TotalExonerado = table.Column<decimal>(type: "TEXT", precision: 18, scale: 4, nullable: false),
                    TotalVenta = table.Column<decimal>(type: "TEXT", precision: 18, scale: 4, nullable: false),
                    TotalDescuentos = table.Column<decimal>(type: "TEXT", precision: 18, scale: 4, nullable: false),
                    TotalVentaNeta = table.Column<decimal>(type: "TEXT", precision: 18, scale: 4, nullable: false),
                    TotalImpuesto = table.Column<decimal>(type: "TEXT", precision: 18, scale: 4, nullable: false),
                    TotalComprobante = table.Column<decimal>(type: "TEXT", precision: 18, scale: 4, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ComprobantesElectronicos", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "LineasComprobante",
                columns: table => new
                {
                    Id = table.Column<byte[]>(type: "BLOB", nullable: false),
                    ComprobanteElectronicoId = table.Column<byte[]>(type: "BLOB", nullable: false),
                    NumeroLinea = table.Column<int>(type: "INTEGER", nullable: false),
                    CodigoCabys = table.Column<string>(type: "TEXT", maxLength: 13, nullable: false),
                    Descripcion = table.Column<string>(type: "TEXT", maxLength: 200, nullable: false),
                    Cantidad = table.Column<decimal>(type: "TEXT", nullable: false),
                    UnidadMedida = table.Column<string>(type: "TEXT", maxLength: 16, nullable: false),
                    PrecioUnitario = table.Column<string>(type: "TEXT", nullable: false),
                    MontoTotal = table.Column<string>(type: "TEXT", nullable: false),
                    MontoDescuento = table.Column<string>(type: "TEXT", nullable: false),
                    NaturalezaDescuento = table.Column<string>(type: "TEXT", maxLength: 80, nullable: true),
                    BaseImponible = table.Column<string>(type: "TEXT", nullable: false),
                    CodigoImpuesto = table.Column<int>(type: "INTEGER", nullable: false),
                    TarifaIvaPorcentaje = table.Column<decimal>(type: "TEXT", precision: 5, scale: 2, nullable: false),
                    MontoImpuesto = table.Column<string>(type: "TEXT", nullable: false),
                    TotalLinea = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_LineasComprobante", x => x.Id);
                    table.ForeignKey(
                        name: "FK_LineasComprobante_ComprobantesElectronicos_ComprobanteElectronicoId",
                        column: x => x.ComprobanteElectronicoId,
                        principalTable: "ComprobantesElectronicos",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "ImpuestosAdicionalesLinea",
                columns: table => new
                {
                    Id = table.Column<byte[]>(type: "BLOB", nullable: false),
                    CodigoImpuesto = table.Column<int>(type: "INTEGER", nullable: false),
                    Monto = table.Column<string>(type: "TEXT", nullable: false),
                    LineaComprobanteId = table.Column<byte[]>(type: "BLOB", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ImpuestosAdicionalesLinea", x => x.Id);
                    table.ForeignKey(
                        name: "FK_ImpuestosAdicionalesLinea_LineasComprobante_LineaComprobanteId",
                        column: x => x.LineaComprobanteId,
                        principalTable: "LineasComprobante",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateIndex(
                name: "IX_ComprobantesElectronicos_ClaveNumerica",
                table: "ComprobantesElectronicos",
                column: "ClaveNumerica",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_ComprobantesElectronicos_TenantId_NumeroConsecutivo",
                table: "ComprobantesElectronicos",
                columns: new[] { "TenantId", "NumeroConsecutivo" },
                unique: true);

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
