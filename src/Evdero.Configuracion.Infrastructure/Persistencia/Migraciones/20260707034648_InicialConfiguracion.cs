/*
 * Creates the configuration schema: option definitions, country templates with their values,
 * per-tenant and optionally per-branch configuration values, and a change log. Up builds all five
 * tables first and then their indexes, because each index names a table that must already exist.
 * The only foreign key links template values to their template, with cascade delete. Down removes
 * the tables again, dropping the template values before the templates they reference. Ids and
 * tenant or user references are stored as BLOB, while timestamps (long) and booleans are stored as
 * INTEGER.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using System;

#nullable disable

namespace Evdero.Configuracion.Infrastructure.Persistencia.Migraciones;

/// <inheritdoc />
public partial class InicialConfiguracion : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Alcance, TipoDato and Nivel are stored as plain ints. PermisoRequerido is the only
        // nullable column here. Clave is made unique by an index created further down.
        migrationBuilder.CreateTable(
            name: "DefinicionesOpciones",
            columns: table => new
            {
                Id = table.Column<byte[]>(type: "BLOB", nullable: false),
                Clave = table.Column<string>(type: "TEXT", maxLength: 100, nullable: false),
                Modulo = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                Alcance = table.Column<int>(type: "INTEGER", nullable: false),
                TipoDato = table.Column<int>(type: "INTEGER", nullable: false),
                Nivel = table.Column<int>(type: "INTEGER", nullable: false),
                PermiteOverrideManual = table.Column<bool>(type: "INTEGER", nullable: false),
                DescripcionUi = table.Column<string>(type: "TEXT", maxLength: 256, nullable: false),
                PermisoRequerido = table.Column<string>(type: "TEXT", maxLength: 100, nullable: true),
                EsObsoleta = table.Column<bool>(type: "INTEGER", nullable: false),
                CreadoEn = table.Column<long>(type: "INTEGER", nullable: false),
                ActualizadoEn = table.Column<long>(type: "INTEGER", nullable: false)
            },
            constraints: table => table.PrimaryKey("PK_DefinicionesOpciones", x => x.Id));

        // CodigoPais holds at most 2 characters. A unique index below covers (CodigoPais,
        // Version), so one country can have several template versions, but no two with the same
        // Version text.
        migrationBuilder.CreateTable(
            name: "PlantillasPais",
            columns: table => new
            {
                Id = table.Column<byte[]>(type: "BLOB", nullable: false),
                CodigoPais = table.Column<string>(type: "TEXT", maxLength: 2, nullable: false),
                Version = table.Column<string>(type: "TEXT", maxLength: 32, nullable: false),
                Nombre = table.Column<string>(type: "TEXT", maxLength: 128, nullable: false),
                VigenteDesde = table.Column<long>(type: "INTEGER", nullable: false),
                CreadoEn = table.Column<long>(type: "INTEGER", nullable: false),
                ActualizadoEn = table.Column<long>(type: "INTEGER", nullable: false)
            },
            constraints: table => table.PrimaryKey("PK_PlantillasPais", x => x.Id));

        // ValorAnterior is nullable, so a change can be logged when there was no earlier value,
        // while ValorNuevo is required. The option is named by its ClaveOpcion text rather than by
        // an Id.
        migrationBuilder.CreateTable(
            name: "RegistrosCambioConfiguracion",
            columns: table => new
            {
                Id = table.Column<byte[]>(type: "BLOB", nullable: false),
                TenantId = table.Column<byte[]>(type: "BLOB", nullable: false),
                ClaveOpcion = table.Column<string>(type: "TEXT", maxLength: 100, nullable: false),
                ValorAnterior = table.Column<string>(type: "TEXT", nullable: true),
                ValorNuevo = table.Column<string>(type: "TEXT", nullable: false),
                FueOverrideDeLey = table.Column<bool>(type: "INTEGER", nullable: false),
                UsuarioId = table.Column<byte[]>(type: "BLOB", nullable: false),
                Fecha = table.Column<long>(type: "INTEGER", nullable: false)
            },
            constraints: table => table.PrimaryKey("PK_RegistrosCambioConfiguracion", x => x.Id));

        // A row with a null SucursalId holds a tenant-wide value, and a row with a SucursalId
        // holds a branch value. DefinicionOpcionId is a plain column; no foreign key is declared
        // for it in this migration.
        migrationBuilder.CreateTable(
            name: "ValoresConfiguracion",
            columns: table => new
            {
                Id = table.Column<byte[]>(type: "BLOB", nullable: false),
                TenantId = table.Column<byte[]>(type: "BLOB", nullable: false),
                SucursalId = table.Column<byte[]>(type: "BLOB", nullable: true),
                DefinicionOpcionId = table.Column<byte[]>(type: "BLOB", nullable: false),
                ValorSerializado = table.Column<string>(type: "TEXT", nullable: false),
                EsOverrideManualDeLey = table.Column<bool>(type: "INTEGER", nullable: false),
                ActualizadoPorUsuarioId = table.Column<byte[]>(type: "BLOB", nullable: false),
                ActualizadoEn = table.Column<long>(type: "INTEGER", nullable: false),
                CreadoEn = table.Column<long>(type: "INTEGER", nullable: false)
            },
            constraints: table => table.PrimaryKey("PK_ValoresConfiguracion", x => x.Id));

        // This table is created after PlantillasPais because its foreign key references that
        // table.
        migrationBuilder.CreateTable(
            name: "ValoresPlantillaPais",
            columns: table => new
            {
                Id = table.Column<byte[]>(type: "BLOB", nullable: false),
                ClaveOpcion = table.Column<string>(type: "TEXT", maxLength: 100, nullable: false),
                ValorSerializado = table.Column<string>(type: "TEXT", nullable: false),
                PlantillaPaisId = table.Column<byte[]>(type: "BLOB", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_ValoresPlantillaPais", x => x.Id);
                // With cascade delete, deleting a template row also deletes all of its value rows.
                table.ForeignKey(
                    name: "FK_ValoresPlantillaPais_PlantillasPais_PlantillaPaisId",
                    column: x => x.PlantillaPaisId,
                    principalTable: "PlantillasPais",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
            });

        // Because the index is unique, inserting a second definition with an existing Clave fails.
        migrationBuilder.CreateIndex(
            name: "IX_DefinicionesOpciones_Clave",
            table: "DefinicionesOpciones",
            column: "Clave",
            unique: true);

        // This index is not unique, so many definitions can share one Modulo; it serves lookups by
        // module.
        migrationBuilder.CreateIndex(
            name: "IX_DefinicionesOpciones_Modulo",
            table: "DefinicionesOpciones",
            column: "Modulo");

        migrationBuilder.CreateIndex(
            name: "IX_PlantillasPais_CodigoPais_Version",
            table: "PlantillasPais",
            columns: new[] { "CodigoPais", "Version" },
            unique: true);

        // This index is not unique. Its column order serves queries by tenant, or by tenant and
        // option key, and with Fecha last it returns one key's history in date order.
        migrationBuilder.CreateIndex(
            name: "IX_RegistrosCambioConfiguracion_TenantId_ClaveOpcion_Fecha",
            table: "RegistrosCambioConfiguracion",
            columns: new[] { "TenantId", "ClaveOpcion", "Fecha" });

        // NULLs never compare equal in a unique index, so the three-column index below cannot stop
        // two (T, NULL, D) rows. This filtered index covers only tenant-wide rows and allows just
        // one of them per option.
        migrationBuilder.CreateIndex(
            name: "IX_ValoresConfiguracion_TenantId_DefinicionOpcionId",
            table: "ValoresConfiguracion",
            columns: new[] { "TenantId", "DefinicionOpcionId" },
            unique: true,
            filter: "\"SucursalId\" IS NULL");

        // This index allows one value per option per branch. For example, inserting (T, S1, D)
        // twice fails, while (T, S1, D) and (T, S2, D) can both exist.
        migrationBuilder.CreateIndex(
            name: "IX_ValoresConfiguracion_TenantId_SucursalId_DefinicionOpcionId",
            table: "ValoresConfiguracion",
            columns: new[] { "TenantId", "SucursalId", "DefinicionOpcionId" },
            unique: true);

        // This index allows each option key only once within a template.
        migrationBuilder.CreateIndex(
            name: "IX_ValoresPlantillaPais_PlantillaPaisId_ClaveOpcion",
            table: "ValoresPlantillaPais",
            columns: new[] { "PlantillaPaisId", "ClaveOpcion" },
            unique: true);
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // No foreign key touches this table, RegistrosCambioConfiguracion or ValoresConfiguracion,
        // so the three can be dropped in any order.
        migrationBuilder.DropTable(
            name: "DefinicionesOpciones");

        migrationBuilder.DropTable(
            name: "RegistrosCambioConfiguracion");

        migrationBuilder.DropTable(
            name: "ValoresConfiguracion");

        migrationBuilder.DropTable(
            name: "ValoresPlantillaPais");

        // PlantillasPais is dropped last because ValoresPlantillaPais references it and has to be
        // removed first.
        migrationBuilder.DropTable(
            name: "PlantillasPais");
    }
}
