/*
 * Creates the Sucursales and Cajas tables for MultiSucursalDbContext on SQLite. Ids and tenant ids
 * are stored as BLOB, names as TEXT of up to 160 characters, and both timestamps as INTEGER. Logo
 * is the only nullable column. Cajas.SucursalId has an index but no foreign key. Down drops both
 * tables, Cajas first.
 */
using Evdero.MultiSucursal.Infrastructure.Persistencia;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Evdero.MultiSucursal.Infrastructure.Persistencia.Migraciones;

/// <summary>
/// Crea <c>Sucursales</c> y <c>Cajas</c> como estaban antes de <c>MarcarSucursalesComoCrr</c>
/// (sin DEFAULT en las columnas de <c>Sucursales</c>), para que la cadena corra sobre una base vacía.
/// </summary>
[DbContext(typeof(MultiSucursalDbContext))]
[Migration("20260811232600_InicialMultiSucursal")]
public partial class InicialMultiSucursal : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // None of the NOT NULL columns has a default here, so every insert must supply all of
        // them; the 160 limit matches Sucursal.LongitudMaximaNombre.
        migrationBuilder.CreateTable(
            name: "Sucursales",
            columns: table => new
            {
                Id = table.Column<byte[]>(type: "BLOB", nullable: false),
                TenantId = table.Column<byte[]>(type: "BLOB", nullable: false),
                Nombre = table.Column<string>(type: "TEXT", maxLength: 160, nullable: false),
                Logo = table.Column<byte[]>(type: "BLOB", nullable: true),
                CreadoEn = table.Column<long>(type: "INTEGER", nullable: false),
                ActualizadoEn = table.Column<long>(type: "INTEGER", nullable: false)
            },
            constraints: table => table.PrimaryKey("PK_Sucursales", x => x.Id));

        // TenantId and SucursalId are plain BLOB columns, with no constraint tying them to
        // Sucursales.
        migrationBuilder.CreateTable(
            name: "Cajas",
            columns: table => new
            {
                Id = table.Column<byte[]>(type: "BLOB", nullable: false),
                TenantId = table.Column<byte[]>(type: "BLOB", nullable: false),
                SucursalId = table.Column<byte[]>(type: "BLOB", nullable: false),
                Nombre = table.Column<string>(type: "TEXT", maxLength: 160, nullable: false),
                CreadoEn = table.Column<long>(type: "INTEGER", nullable: false),
                ActualizadoEn = table.Column<long>(type: "INTEGER", nullable: false)
            },
            constraints: table => table.PrimaryKey("PK_Cajas", x => x.Id));

        // Supports listing the cash registers of one branch without scanning the whole table.
        migrationBuilder.CreateIndex(
            name: "IX_Cajas_SucursalId",
            table: "Cajas",
            column: "SucursalId");
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Drops tables in the reverse of the order Up created them.
        migrationBuilder.DropTable(name: "Cajas");
        migrationBuilder.DropTable(name: "Sucursales");
    }
}
