/*
 * Up adds four nullable reference columns to the ComprobantesElectronicos table and Down drops the
 * same four, so each method undoes the other. Every added column allows null, so existing rows get
 * null in each new column and need no default value.
 */
#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Evdero.Facturacion.Infrastructure.Persistencia.Migraciones;

/// <inheritdoc />
public partial class ReconstruirInformacionReferencia : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Capped at 100 characters, the same limit as Referencia_TipoDocumentoOtro below.
        migrationBuilder.AddColumn<string>(
            name: "Referencia_CodigoOtro",
            table: "ComprobantesElectronicos",
            type: "TEXT",
            maxLength: 100,
            nullable: true);

        // Stored as INTEGER, which matches the long type the target model gives FechaEmisionIR.
        migrationBuilder.AddColumn<long>(
            name: "Referencia_FechaEmisionIR",
            table: "ComprobantesElectronicos",
            type: "INTEGER",
            nullable: true);

        // The 50-character cap matches HasMaxLength(50) on Numero in the target model.
        migrationBuilder.AddColumn<string>(
            name: "Referencia_Numero",
            table: "ComprobantesElectronicos",
            type: "TEXT",
            maxLength: 50,
            nullable: true);

        migrationBuilder.AddColumn<string>(
            name: "Referencia_TipoDocumentoOtro",
            table: "ComprobantesElectronicos",
            type: "TEXT",
            maxLength: 100,
            nullable: true);
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Drops the columns in the order Up added them; any values stored in them since Up ran are
        // lost.
        migrationBuilder.DropColumn(
            name: "Referencia_CodigoOtro",
            table: "ComprobantesElectronicos");

        migrationBuilder.DropColumn(
            name: "Referencia_FechaEmisionIR",
            table: "ComprobantesElectronicos");

        migrationBuilder.DropColumn(
            name: "Referencia_Numero",
            table: "ComprobantesElectronicos");

        migrationBuilder.DropColumn(
            name: "Referencia_TipoDocumentoOtro",
            table: "ComprobantesElectronicos");
    }
}
