/*
 * Removes the foreign key from LineasCuenta.CuentaId to Cuentas and gives database-side defaults
 * to the non-null columns of LineasCuenta and to several of Cuentas, without changing any column's
 * type, length, precision or nullability. Up and Down work as a pair in EF Core's migration
 * history: Up adds each default, and Down names the same columns with that default only as the old
 * value, so it strips the defaults again. The TEXT, BLOB and INTEGER column types point to SQLite,
 * where EF Core applies column and key changes by rebuilding the affected table and copying its
 * rows across. The companion BuildTargetModel records the resulting model, in which LineaCuenta
 * has no relationship to Cuenta and the altered properties are marked ValueGeneratedOnAdd.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Evdero.PuntoDeVenta.Infrastructure.Persistencia.Migraciones
{
    /// <inheritdoc />
    public partial class MarcarCuentasYLineasComoCrr : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // With this constraint gone, the database no longer checks that a
            // LineasCuenta.CuentaId matches a Cuentas row, and deleting a Cuentas row is no longer
            // constrained or propagated through this key; the plain index on CuentaId in the
            // target model still serves lookups by account.
            migrationBuilder.DropForeignKey(
                name: "FK_LineasCuenta_Cuentas_CuentaId",
                table: "LineasCuenta");

            // Each AlterColumn restates the unchanged type, maximum length and NOT NULL setting
            // next to the matching old values, so only the default differs; defaultValue is a CLR
            // constant that EF renders as a SQL literal, here the text Unid.
            migrationBuilder.AlterColumn<string>(
                name: "UnidadMedidaFiscal",
                table: "LineasCuenta",
                type: "TEXT",
                maxLength: 16,
                nullable: false,
                defaultValue: "Unid",
                oldClrType: typeof(string),
                oldType: "TEXT",
                oldMaxLength: 16);

            // Under the designer's ValueGeneratedOnAdd, a new line whose TipoImpuestoLetra is
            // still null when saved is inserted without that column, and the database stores E.
            migrationBuilder.AlterColumn<string>(
                name: "TipoImpuestoLetra",
                table: "LineasCuenta",
                type: "TEXT",
                maxLength: 1,
                nullable: false,
                defaultValue: "E",
                oldClrType: typeof(string),
                oldType: "TEXT",
                oldMaxLength: 1);

            // defaultValueSql is written into the DDL as raw SQL, so the blob literal goes in
            // exactly as given; existing rows keep their stored TenantId, because a default only
            // fills columns left out of later inserts.
            migrationBuilder.AlterColumn<byte[]>(
                name: "TenantId",
                table: "LineasCuenta",
                type: "BLOB",
                nullable: false,
                defaultValueSql: "X'00000000000000000000000000000000'",
                oldClrType: typeof(byte[]),
                oldType: "BLOB");

            // TasaIva is a decimal kept as TEXT, so its SQL default is the quoted string '0'
            // rather than a number; a row inserted without it reads back as decimal 0, and the 5,2
            // precision and scale stay unchanged.
            migrationBuilder.AlterColumn<decimal>(
                name: "TasaIva",
                table: "LineasCuenta",
                type: "TEXT",
                precision: 5,
                scale: 2,
                nullable: false,
                defaultValueSql: "'0'",
                oldClrType: typeof(decimal),
                oldType: "TEXT",
                oldPrecision: 5,
                oldScale: 2);

            migrationBuilder.AlterColumn<byte[]>(
                name: "SucursalId",
                table: "LineasCuenta",
                type: "BLOB",
                nullable: false,
                defaultValueSql: "X'00000000000000000000000000000000'",
                oldClrType: typeof(byte[]),
                oldType: "BLOB");

            migrationBuilder.AlterColumn<byte[]>(
                name: "ProductoVentaId",
                table: "LineasCuenta",
                type: "BLOB",
                nullable: false,
                defaultValueSql: "X'00000000000000000000000000000000'",
                oldClrType: typeof(byte[]),
                oldType: "BLOB");

            // PrecioBase is a string property with no length limit, so only the quoted '0' default
            // is added here.
            migrationBuilder.AlterColumn<string>(
                name: "PrecioBase",
                table: "LineasCuenta",
                type: "TEXT",
                nullable: false,
                defaultValueSql: "'0'",
                oldClrType: typeof(string),
                oldType: "TEXT");

            // Like CodigoCabys below, NombreProducto gets a constant default through defaultValue,
            // so an insert that omits it no longer fails the NOT NULL check.
            migrationBuilder.AlterColumn<string>(
                name: "NombreProducto",
                table: "LineasCuenta",
                type: "TEXT",
                maxLength: 128,
                nullable: false,
                defaultValue: "",
                oldClrType: typeof(string),
                oldType: "TEXT",
                oldMaxLength: 128);

            // 2 is not the CLR default for int, so an Estado explicitly set to 2 is still sent; an
            // Estado left at 0, however, is treated as unset under ValueGeneratedOnAdd and
            // omitted, so the database writes 2, which means a real 0 is saved as 2.
            migrationBuilder.AlterColumn<int>(
                name: "Estado",
                table: "LineasCuenta",
                type: "INTEGER",
                nullable: false,
                defaultValue: 2,
                oldClrType: typeof(int),
                oldType: "INTEGER");

            // CuentaId becomes a plain non-null column with a default; with the key dropped above,
            // the database does not check that the value matches any Cuentas row.
            migrationBuilder.AlterColumn<byte[]>(
                name: "CuentaId",
                table: "LineasCuenta",
                type: "BLOB",
                nullable: false,
                defaultValueSql: "X'00000000000000000000000000000000'",
                oldClrType: typeof(byte[]),
                oldType: "BLOB");

            // CreadoEn and ActualizadoEn are INTEGER columns, so their default is the unquoted SQL
            // 0, and an insert that leaves them at 0 or omits them stores the number 0, unlike the
            // quoted '0' used for the TEXT-backed decimals.
            migrationBuilder.AlterColumn<long>(
                name: "CreadoEn",
                table: "LineasCuenta",
                type: "INTEGER",
                nullable: false,
                defaultValueSql: "0",
                oldClrType: typeof(long),
                oldType: "INTEGER");

            // The two-character CodigoTarifaIva gets the constant 10; an insert with a null code
            // stores that value instead of failing NOT NULL.
            migrationBuilder.AlterColumn<string>(
                name: "CodigoTarifaIva",
                table: "LineasCuenta",
                type: "TEXT",
                maxLength: 2,
                nullable: false,
                defaultValue: "10",
                oldClrType: typeof(string),
                oldType: "TEXT",
                oldMaxLength: 2);

            migrationBuilder.AlterColumn<string>(
                name: "CodigoCabys",
                table: "LineasCuenta",
                type: "TEXT",
                maxLength: 13,
                nullable: false,
                defaultValue: "",
                oldClrType: typeof(string),
                oldType: "TEXT",
                oldMaxLength: 13);

            // Cantidad keeps its 12,3 precision; as with TasaIva, the quoted '0' is stored as
            // text, and a Cantidad left at 0 is omitted from the insert, so the database default
            // supplies the same zero.
            migrationBuilder.AlterColumn<decimal>(
                name: "Cantidad",
                table: "LineasCuenta",
                type: "TEXT",
                precision: 12,
                scale: 3,
                nullable: false,
                defaultValueSql: "'0'",
                oldClrType: typeof(decimal),
                oldType: "TEXT",
                oldPrecision: 12,
                oldScale: 3);

            migrationBuilder.AlterColumn<byte[]>(
                name: "AgregadaPorUsuarioId",
                table: "LineasCuenta",
                type: "BLOB",
                nullable: false,
                defaultValueSql: "X'00000000000000000000000000000000'",
                oldClrType: typeof(byte[]),
                oldType: "BLOB");

            migrationBuilder.AlterColumn<long>(
                name: "ActualizadoEn",
                table: "LineasCuenta",
                type: "INTEGER",
                nullable: false,
                defaultValueSql: "0",
                oldClrType: typeof(long),
                oldType: "INTEGER");

            // From here the same change moves to Cuentas, but only its non-null columns get
            // defaults; nullable columns such as MesaId, ClienteId and TurnoCajaId are not
            // touched.
            migrationBuilder.AlterColumn<byte[]>(
                name: "TenantId",
                table: "Cuentas",
                type: "BLOB",
                nullable: false,
                defaultValueSql: "X'00000000000000000000000000000000'",
                oldClrType: typeof(byte[]),
                oldType: "BLOB");

            migrationBuilder.AlterColumn<byte[]>(
                name: "SucursalId",
                table: "Cuentas",
                type: "BLOB",
                nullable: false,
                defaultValueSql: "X'00000000000000000000000000000000'",
                oldClrType: typeof(byte[]),
                oldType: "BLOB");

            // As with LineasCuenta.Estado, a Cuentas.Estado left at 0 is dropped from the insert
            // and stored as 3, the default given here.
            migrationBuilder.AlterColumn<int>(
                name: "Estado",
                table: "Cuentas",
                type: "INTEGER",
                nullable: false,
                defaultValue: 3,
                oldClrType: typeof(int),
                oldType: "INTEGER");

            migrationBuilder.AlterColumn<long>(
                name: "CreadoEn",
                table: "Cuentas",
                type: "INTEGER",
                nullable: false,
                defaultValueSql: "0",
                oldClrType: typeof(long),
                oldType: "INTEGER");

            // false equals the CLR default for bool, so under ValueGeneratedOnAdd EF omits the
            // column whenever the flag is false and the database writes the same false; true is
            // sent explicitly.
            migrationBuilder.AlterColumn<bool>(
                name: "AplicaServicioGlobal",
                table: "Cuentas",
                type: "INTEGER",
                nullable: false,
                defaultValue: false,
                oldClrType: typeof(bool),
                oldType: "INTEGER");

            migrationBuilder.AlterColumn<long>(
                name: "ActualizadoEn",
                table: "Cuentas",
                type: "INTEGER",
                nullable: false,
                defaultValueSql: "0",
                oldClrType: typeof(long),
                oldType: "INTEGER");

            // Last column altered in Up; a Cuentas row inserted without AbiertaPorUsuarioId gets
            // the blob literal given here, as TenantId and SucursalId do.
            migrationBuilder.AlterColumn<byte[]>(
                name: "AbiertaPorUsuarioId",
                table: "Cuentas",
                type: "BLOB",
                nullable: false,
                defaultValueSql: "X'00000000000000000000000000000000'",
                oldClrType: typeof(byte[]),
                oldType: "BLOB");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down walks the columns in the same order as Up: each call repeats the unchanged type
            // and size, names the default being removed as oldDefaultValue or oldDefaultValueSql,
            // and gives no new one, so after Down an insert that omits any of these NOT NULL
            // columns fails instead of being filled in.
            migrationBuilder.AlterColumn<string>(
                name: "UnidadMedidaFiscal",
                table: "LineasCuenta",
                type: "TEXT",
                maxLength: 16,
                nullable: false,
                oldClrType: typeof(string),
                oldType: "TEXT",
                oldMaxLength: 16,
                oldDefaultValue: "Unid");

            migrationBuilder.AlterColumn<string>(
                name: "TipoImpuestoLetra",
                table: "LineasCuenta",
                type: "TEXT",
                maxLength: 1,
                nullable: false,
                oldClrType: typeof(string),
                oldType: "TEXT",
                oldMaxLength: 1,
                oldDefaultValue: "E");

            migrationBuilder.AlterColumn<byte[]>(
                name: "TenantId",
                table: "LineasCuenta",
                type: "BLOB",
                nullable: false,
                oldClrType: typeof(byte[]),
                oldType: "BLOB",
                oldDefaultValueSql: "X'00000000000000000000000000000000'");

            // The old default is named with oldDefaultValueSql because Up set it as raw SQL;
            // defaults set through defaultValue, such as the one for TipoImpuestoLetra above, are
            // named with oldDefaultValue instead.
            migrationBuilder.AlterColumn<decimal>(
                name: "TasaIva",
                table: "LineasCuenta",
                type: "TEXT",
                precision: 5,
                scale: 2,
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "TEXT",
                oldPrecision: 5,
                oldScale: 2,
                oldDefaultValueSql: "'0'");

            migrationBuilder.AlterColumn<byte[]>(
                name: "SucursalId",
                table: "LineasCuenta",
                type: "BLOB",
                nullable: false,
                oldClrType: typeof(byte[]),
                oldType: "BLOB",
                oldDefaultValueSql: "X'00000000000000000000000000000000'");

            migrationBuilder.AlterColumn<byte[]>(
                name: "ProductoVentaId",
                table: "LineasCuenta",
                type: "BLOB",
                nullable: false,
                oldClrType: typeof(byte[]),
                oldType: "BLOB",
                oldDefaultValueSql: "X'00000000000000000000000000000000'");

            migrationBuilder.AlterColumn<string>(
                name: "PrecioBase",
                table: "LineasCuenta",
                type: "TEXT",
                nullable: false,
                oldClrType: typeof(string),
                oldType: "TEXT",
                oldDefaultValueSql: "'0'");

            migrationBuilder.AlterColumn<string>(
                name: "NombreProducto",
                table: "LineasCuenta",
                type: "TEXT",
                maxLength: 128,
                nullable: false,
                oldClrType: typeof(string),
                oldType: "TEXT",
                oldMaxLength: 128,
                oldDefaultValue: "");

            // Once this runs, the database no longer turns an omitted Estado into 2; if the
            // running model still omits an Estado left at 0, that insert fails NOT NULL instead of
            // storing 2.
            migrationBuilder.AlterColumn<int>(
                name: "Estado",
                table: "LineasCuenta",
                type: "INTEGER",
                nullable: false,
                oldClrType: typeof(int),
                oldType: "INTEGER",
                oldDefaultValue: 2);

            migrationBuilder.AlterColumn<byte[]>(
                name: "CuentaId",
                table: "LineasCuenta",
                type: "BLOB",
                nullable: false,
                oldClrType: typeof(byte[]),
                oldType: "BLOB",
                oldDefaultValueSql: "X'00000000000000000000000000000000'");

            migrationBuilder.AlterColumn<long>(
                name: "CreadoEn",
                table: "LineasCuenta",
                type: "INTEGER",
                nullable: false,
                oldClrType: typeof(long),
                oldType: "INTEGER",
                oldDefaultValueSql: "0");

            migrationBuilder.AlterColumn<string>(
                name: "CodigoTarifaIva",
                table: "LineasCuenta",
                type: "TEXT",
                maxLength: 2,
                nullable: false,
                oldClrType: typeof(string),
                oldType: "TEXT",
                oldMaxLength: 2,
                oldDefaultValue: "10");

            migrationBuilder.AlterColumn<string>(
                name: "CodigoCabys",
                table: "LineasCuenta",
                type: "TEXT",
                maxLength: 13,
                nullable: false,
                oldClrType: typeof(string),
                oldType: "TEXT",
                oldMaxLength: 13,
                oldDefaultValue: "");

            migrationBuilder.AlterColumn<decimal>(
                name: "Cantidad",
                table: "LineasCuenta",
                type: "TEXT",
                precision: 12,
                scale: 3,
                nullable: false,
                oldClrType: typeof(decimal),
                oldType: "TEXT",
                oldPrecision: 12,
                oldScale: 3,
                oldDefaultValueSql: "'0'");

            migrationBuilder.AlterColumn<byte[]>(
                name: "AgregadaPorUsuarioId",
                table: "LineasCuenta",
                type: "BLOB",
                nullable: false,
                oldClrType: typeof(byte[]),
                oldType: "BLOB",
                oldDefaultValueSql: "X'00000000000000000000000000000000'");

            migrationBuilder.AlterColumn<long>(
                name: "ActualizadoEn",
                table: "LineasCuenta",
                type: "INTEGER",
                nullable: false,
                oldClrType: typeof(long),
                oldType: "INTEGER",
                oldDefaultValueSql: "0");

            // Cuentas follows LineasCuenta here, in the same order as in Up; on SQLite each step
            // goes through the table rebuild, which copies existing rows, so only the default
            // clause changes and stored values are kept.
            migrationBuilder.AlterColumn<byte[]>(
                name: "TenantId",
                table: "Cuentas",
                type: "BLOB",
                nullable: false,
                oldClrType: typeof(byte[]),
                oldType: "BLOB",
                oldDefaultValueSql: "X'00000000000000000000000000000000'");

            migrationBuilder.AlterColumn<byte[]>(
                name: "SucursalId",
                table: "Cuentas",
                type: "BLOB",
                nullable: false,
                oldClrType: typeof(byte[]),
                oldType: "BLOB",
                oldDefaultValueSql: "X'00000000000000000000000000000000'");

            migrationBuilder.AlterColumn<int>(
                name: "Estado",
                table: "Cuentas",
                type: "INTEGER",
                nullable: false,
                oldClrType: typeof(int),
                oldType: "INTEGER",
                oldDefaultValue: 3);

            migrationBuilder.AlterColumn<long>(
                name: "CreadoEn",
                table: "Cuentas",
                type: "INTEGER",
                nullable: false,
                oldClrType: typeof(long),
                oldType: "INTEGER",
                oldDefaultValueSql: "0");

            migrationBuilder.AlterColumn<bool>(
                name: "AplicaServicioGlobal",
                table: "Cuentas",
                type: "INTEGER",
                nullable: false,
                oldClrType: typeof(bool),
                oldType: "INTEGER",
                oldDefaultValue: false);

            migrationBuilder.AlterColumn<long>(
                name: "ActualizadoEn",
                table: "Cuentas",
                type: "INTEGER",
                nullable: false,
                oldClrType: typeof(long),
                oldType: "INTEGER",
                oldDefaultValueSql: "0");

            // Last step of Down; like the other Cuentas columns, AbiertaPorUsuarioId stays NOT
            // NULL but loses its blob default, so every insert must supply a value.
            migrationBuilder.AlterColumn<byte[]>(
                name: "AbiertaPorUsuarioId",
                table: "Cuentas",
                type: "BLOB",
                nullable: false,
                oldClrType: typeof(byte[]),
                oldType: "BLOB",
                oldDefaultValueSql: "X'00000000000000000000000000000000'");
        }
    }
}
