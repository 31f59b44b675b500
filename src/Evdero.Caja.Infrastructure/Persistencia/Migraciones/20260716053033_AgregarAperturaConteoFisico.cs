/*
 * Adds five columns to TurnosCaja: a required flag and four optional text columns. Down drops
 * exactly the same five, so rolling back leaves TurnosCaja without any of them. EF Core runs Up
 * when applying this migration and Down when reverting it.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace Evdero.Caja.Infrastructure.Persistencia.Migraciones;

/// <inheritdoc />
public partial class AgregarAperturaConteoFisico : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // The bool is stored as INTEGER, as for every bool in this schema. The false default lets
        // rows already in the table meet NOT NULL without a backfill step.
        migrationBuilder.AddColumn<bool>(
            name: "ConformeApertura",
            table: "TurnosCaja",
            type: "INTEGER",
            nullable: false,
            defaultValue: false);

        // Nullable with no default, so existing turns simply hold null here.
        migrationBuilder.AddColumn<string>(
            name: "FondoSiguienteTurnoCrc",
            table: "TurnosCaja",
            type: "TEXT",
            nullable: true);

        migrationBuilder.AddColumn<string>(
            name: "FondoSiguienteTurnoUsd",
            table: "TurnosCaja",
            type: "TEXT",
            nullable: true);

        migrationBuilder.AddColumn<string>(
            name: "FondoTeoricoEsperadoCrc",
            table: "TurnosCaja",
            type: "TEXT",
            nullable: true);

        migrationBuilder.AddColumn<string>(
            name: "FondoTeoricoEsperadoUsd",
            table: "TurnosCaja",
            type: "TEXT",
            nullable: true);
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Drops the same five columns Up added.
        migrationBuilder.DropColumn(
            name: "ConformeApertura",
            table: "TurnosCaja");

        migrationBuilder.DropColumn(
            name: "FondoSiguienteTurnoCrc",
            table: "TurnosCaja");

        migrationBuilder.DropColumn(
            name: "FondoSiguienteTurnoUsd",
            table: "TurnosCaja");

        migrationBuilder.DropColumn(
            name: "FondoTeoricoEsperadoCrc",
            table: "TurnosCaja");

        migrationBuilder.DropColumn(
            name: "FondoTeoricoEsperadoUsd",
            table: "TurnosCaja");
    }
}
