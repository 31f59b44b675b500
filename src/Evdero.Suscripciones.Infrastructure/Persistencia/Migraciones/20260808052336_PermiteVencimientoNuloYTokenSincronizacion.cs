/*
 * Makes FechaVencimientoLicencia nullable and adds a required TokenSincronizacion column, with the
 * same 200-character limit the configuration sets. Down drops the token and makes the date
 * required again.
 */
using Evdero.Suscripciones.Infrastructure.Persistencia;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace Evdero.Suscripciones.Infrastructure.Persistencia.Migraciones
{
    [DbContext(typeof(SuscripcionesDbContext))]
    [Migration("20260808052336_PermiteVencimientoNuloYTokenSincronizacion")]
    public partial class PermiteVencimientoNuloYTokenSincronizacion : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AlterColumn<long>(
                name: "FechaVencimientoLicencia",
                table: "CuentasVinculadas",
                type: "INTEGER",
                nullable: true,
                oldClrType: typeof(long),
                oldType: "INTEGER");

            // Existing rows receive the empty string to meet NOT NULL; this migration assigns no
            // real token values.
            migrationBuilder.AddColumn<string>(
                name: "TokenSincronizacion",
                table: "CuentasVinculadas",
                type: "TEXT",
                maxLength: 200,
                nullable: false,
                defaultValue: "");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "TokenSincronizacion",
                table: "CuentasVinculadas");

            // Null expiry dates must take a value again to satisfy NOT NULL, and the declared
            // default is 0.
            migrationBuilder.AlterColumn<long>(
                name: "FechaVencimientoLicencia",
                table: "CuentasVinculadas",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0L,
                oldClrType: typeof(long),
                oldType: "INTEGER",
                oldNullable: true);
        }
    }
}
