using Evdero.PuntoDeVenta.Infrastructure.Persistencia;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace Evdero.PuntoDeVenta.Infrastructure.Persistencia.Migraciones
{
    /// <summary>
    /// EF Core links this migration to PosDbContext through the DbContext attribute. It orders the
    /// migration among the others by the identifier in the Migration attribute, and records that
    /// identifier once the migration is applied. If the identifier changes, EF treats it as a new
    /// migration that has not been applied.
    /// </summary>
    [DbContext(typeof(PosDbContext))]
    [Migration("20260809212018_ActivarCrrCuentasYLineas")]
    public class ActivarCrrCuentasYLineas : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Activar sincronización para Cuentas y LineasCuenta.

            // Desactivar FK temporalmente mientras se aplica crsql_as_crr.
            migrationBuilder.Sql("PRAGMA foreign_keys = OFF;", suppressTransaction: true);

            migrationBuilder.Sql("SELECT crsql_as_crr('Cuentas');");
            // LineasCuenta references Cuentas through CuentaId, so converting both here means a
            // bill and its lines are replicated together.
            migrationBuilder.Sql("SELECT crsql_as_crr('LineasCuenta');");

            migrationBuilder.Sql("PRAGMA foreign_keys = ON;", suppressTransaction: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // Records the EF Core version that produced this snapshot. This is metadata only and
            // does not change the schema.
            modelBuilder.HasAnnotation("ProductVersion", "10.0.9");

            modelBuilder.Entity("Evdero.PuntoDeVenta.Domain.AreaServicio", b =>
                {
                    // Every Id in this model is a byte array stored as BLOB with no value
                    // generation configured, so the application must set the key before inserting.
                    b.Property<byte[]>("Id")
                        .HasColumnType("BLOB");

                    // SQLite has no boolean type, so bool properties here are stored as INTEGER 0
                    // or 1.
                    b.Property<bool>("Activa")
                        .HasColumnType("INTEGER");

                    b.Property<long>("ActualizadoEn")
                        .HasColumnType("INTEGER");

                    b.Property<long>("CreadoEn")
                        .HasColumnType("INTEGER");

                    // SQLite does not enforce HasMaxLength on TEXT columns. A name longer than 64
                    // characters is stored unless application code rejects it.
                    b.Property<string>("Nombre")
                        .IsRequired()
                        .HasMaxLength(64)
                        .HasColumnType("TEXT");

                    b.Property<int>("Orden")
                        .HasColumnType("INTEGER");

                    b.Property<byte[]>("SucursalId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<byte[]>("TenantId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.HasKey("Id");

                    // Leading with TenantId and SucursalId lets queries filtered by tenant, branch
                    // and active flag use this index. Filtering on SucursalId alone cannot use it.
                    b.HasIndex("TenantId", "SucursalId", "Activa");

                    b.ToTable("AreasServicio", (string)null);
                });

            modelBuilder.Entity("Evdero.PuntoDeVenta.Domain.Cuenta", b =>
                {
                    b.Property<byte[]>("Id")
                        .HasColumnType("BLOB");

                    // ValueGeneratedOnAdd with a SQL default means EF leaves this column out of
                    // the INSERT whenever the property holds its CLR default (null for byte[]), so
                    // the database default is stored and read back into the entity.
                    b.Property<byte[]>("AbiertaPorUsuarioId")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("BLOB")
                        .HasDefaultValueSql("X'00000000000000000000000000000000'");

                    b.Property<long>("ActualizadoEn")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasDefaultValueSql("0");

                    b.Property<string>("Alias")
                        .HasMaxLength(128)
                        .HasColumnType("TEXT");

                    // The database default here equals the CLR default false, so leaving the value
                    // unset or setting it to false stores the same 0.
                    b.Property<bool>("AplicaServicioGlobal")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasDefaultValue(false);

                    // Nullable long: a null CerradaEn is stored as NULL and reads back as null.
                    b.Property<long?>("CerradaEn")
                        .HasColumnType("INTEGER");

                    b.Property<byte[]>("ClienteId")
                        .HasColumnType("BLOB");

                    // Nullable, and the third column of the (TenantId, SucursalId,
                    // ConsecutivoInterno) index. No uniqueness is declared, so two rows may share
                    // a number.
                    b.Property<long?>("ConsecutivoInterno")
                        .HasColumnType("INTEGER");

                    b.Property<long>("CreadoEn")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasDefaultValueSql("0");

                    // No relationship is configured for CuentaPadreId in this model, so the
                    // database applies no foreign key, cascade or restrict rule to it.
                    b.Property<byte[]>("CuentaPadreId")
                        .HasColumnType("BLOB");

                    // Because of the default, an Estado the application leaves at 0 is omitted
                    // from the INSERT. For example, a new Cuenta with Estado 0 is stored with 3
                    // and reads back as 3.
                    b.Property<int>("Estado")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasDefaultValue(3);

                    b.Property<byte[]>("MesaId")
                        .HasColumnType("BLOB");

                    // This amount is a string column stored as TEXT, unlike
                    // PorcentajeDescuentoGlobal below, which is a decimal with declared precision.
                    // Any parsing of it happens outside the database.
                    b.Property<string>("MontoDescuentoGlobal")
                        .HasColumnType("TEXT");

                    b.Property<string>("NombrePersonalizado")
                        .HasMaxLength(128)
                        .HasColumnType("TEXT");

                    // Precision (5, 2) allows three integer digits and two decimals, for example
                    // 12.50. The EF SQLite provider stores decimals as TEXT to keep exact values.
                    b.Property<decimal?>("PorcentajeDescuentoGlobal")
                        .HasPrecision(5, 2)
                        .HasColumnType("TEXT");

                    b.Property<byte[]>("SucursalId")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("BLOB")
                        .HasDefaultValueSql("X'00000000000000000000000000000000'");

                    b.Property<byte[]>("TenantId")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("BLOB")
                        .HasDefaultValueSql("X'00000000000000000000000000000000'");

                    b.Property<byte[]>("TurnoCajaId")
                        .HasColumnType("BLOB");

                    b.HasKey("Id");

                    // Serves lookups of child bills by parent within one tenant.
                    b.HasIndex("TenantId", "CuentaPadreId");

                    b.HasIndex("TenantId", "SucursalId", "ConsecutivoInterno");

                    b.HasIndex("TenantId", "SucursalId", "Estado");

                    b.ToTable("Cuentas", (string)null);
                });

            // ImpuestoAdicionalLineaCuenta rows hang off a LineaCuenta through LineaCuentaId, as
            // configured in the relationship further down.
            modelBuilder.Entity("Evdero.PuntoDeVenta.Domain.ImpuestoAdicionalLineaCuenta", b =>
                {
                    b.Property<byte[]>("Id")
                        .HasColumnType("BLOB");

                    b.Property<string>("Codigo")
                        .IsRequired()
                        .HasMaxLength(2)
                        .HasColumnType("TEXT");

                    b.Property<byte[]>("LineaCuentaId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<int>("TipoCalculo")
                        .HasColumnType("INTEGER");

                    // Precision (18, 4) keeps four decimal places. Like every decimal in this
                    // model, the value is stored as TEXT.
                    b.Property<decimal>("Valor")
                        .HasPrecision(18, 4)
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.HasIndex("LineaCuentaId");

                    b.ToTable("ImpuestosAdicionalesLineaCuenta", (string)null);
                });

            // Most required LineaCuenta columns have a database default. A row inserted with those
            // properties unset still satisfies NOT NULL.
            modelBuilder.Entity("Evdero.PuntoDeVenta.Domain.LineaCuenta", b =>
                {
                    b.Property<byte[]>("Id")
                        .HasColumnType("BLOB");

                    b.Property<long>("ActualizadoEn")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasDefaultValueSql("0");

                    b.Property<byte[]>("AgregadaPorUsuarioId")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("BLOB")
                        .HasDefaultValueSql("X'00000000000000000000000000000000'");

                    b.Property<bool?>("AplicaServicioLinea")
                        .HasColumnType("INTEGER");

                    // Cantidad is a decimal stored as TEXT with precision (12, 3), allowing nine
                    // integer digits and three decimals. A quantity left at 0 is omitted on insert
                    // and gets the SQL default '0'.
                    b.Property<decimal>("Cantidad")
                        .ValueGeneratedOnAdd()
                        .HasPrecision(12, 3)
                        .HasColumnType("TEXT")
                        .HasDefaultValueSql("'0'");

                    // HasDefaultValue sets a literal default, while HasDefaultValueSql sets an SQL
                    // expression. A null CodigoCabys is omitted on insert and stored as the
                    // literal default.
                    b.Property<string>("CodigoCabys")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(13)
                        .HasColumnType("TEXT")
                        .HasDefaultValue("");

                    // A null CodigoTarifaIva is omitted on insert, so the row stores "10". An
                    // explicitly set code is sent as given.
                    b.Property<string>("CodigoTarifaIva")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(2)
                        .HasColumnType("TEXT")
                        .HasDefaultValue("10");

                    b.Property<long>("CreadoEn")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasDefaultValueSql("0");

                    b.Property<byte[]>("CuentaId")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("BLOB")
                        .HasDefaultValueSql("X'00000000000000000000000000000000'");

                    // An Estado left at 0 on a new line is stored as 2, for the same reason as in
                    // Cuenta.
                    b.Property<int>("Estado")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasDefaultValue(2);

                    b.Property<string>("MontoDescuentoLinea")
                        .HasColumnType("TEXT");

                    b.Property<string>("NombreProducto")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(128)
                        .HasColumnType("TEXT")
                        .HasDefaultValue("");

                    b.Property<decimal?>("PorcentajeDescuentoLinea")
                        .HasPrecision(5, 2)
                        .HasColumnType("TEXT");

                    // PrecioBase is a string stored as TEXT, so the database does no numeric
                    // checking on it.
                    b.Property<string>("PrecioBase")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT")
                        .HasDefaultValueSql("'0'");

                    b.Property<byte[]>("ProductoVentaId")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("BLOB")
                        .HasDefaultValueSql("X'00000000000000000000000000000000'");

                    b.Property<byte[]>("SucursalId")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("BLOB")
                        .HasDefaultValueSql("X'00000000000000000000000000000000'");

                    b.Property<decimal>("TasaIva")
                        .ValueGeneratedOnAdd()
                        .HasPrecision(5, 2)
                        .HasColumnType("TEXT")
                        .HasDefaultValueSql("'0'");

                    b.Property<byte[]>("TenantId")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("BLOB")
                        .HasDefaultValueSql("X'00000000000000000000000000000000'");

                    // Declared max length is 1. A null value becomes "E" on insert.
                    b.Property<string>("TipoImpuestoLetra")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(1)
                        .HasColumnType("TEXT")
                        .HasDefaultValue("E");

                    // A null UnidadMedidaFiscal is omitted on insert and stored as "Unid".
                    b.Property<string>("UnidadMedidaFiscal")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(16)
                        .HasColumnType("TEXT")
                        .HasDefaultValue("Unid");

                    b.HasKey("Id");

                    // The single-column index on CuentaId backs the foreign key to Cuentas
                    // declared below. The composite index serves tenant-scoped lookups of a bill's
                    // lines by state.
                    b.HasIndex("CuentaId");

                    b.HasIndex("TenantId", "CuentaId", "Estado");

                    b.ToTable("LineasCuenta", (string)null);
                });

            modelBuilder.Entity("Evdero.PuntoDeVenta.Domain.Mesa", b =>
                {
                    b.Property<byte[]>("Id")
                        .HasColumnType("BLOB");

                    b.Property<bool>("Activa")
                        .HasColumnType("INTEGER");

                    b.Property<long>("ActualizadoEn")
                        .HasColumnType("INTEGER");

                    b.Property<byte[]>("AreaServicioId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<int?>("Capacidad")
                        .HasColumnType("INTEGER");

                    b.Property<long>("CreadoEn")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Nombre")
                        .IsRequired()
                        .HasMaxLength(64)
                        .HasColumnType("TEXT");

                    // Nullable doubles stored as REAL. Null means no position is stored.
                    b.Property<double?>("PosicionX")
                        .HasColumnType("REAL");

                    b.Property<double?>("PosicionY")
                        .HasColumnType("REAL");

                    b.Property<byte[]>("SucursalId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<byte[]>("TenantId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.HasKey("Id");

                    b.HasIndex("TenantId", "SucursalId", "AreaServicioId");

                    b.ToTable("Mesas", (string)null);
                });

            modelBuilder.Entity("Evdero.PuntoDeVenta.Domain.Pago", b =>
                {
                    b.Property<byte[]>("Id")
                        .HasColumnType("BLOB");

                    // Pago's CuentaId has no relationship configured in this model, so deleting a
                    // Cuenta is not blocked by its payments and does not remove them.
                    b.Property<byte[]>("CuentaId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<int>("Estado")
                        .HasColumnType("INTEGER");

                    b.Property<long>("Fecha")
                        .HasColumnType("INTEGER");

                    b.Property<int>("MedioPago")
                        .HasColumnType("INTEGER");

                    // Monto and MontoEquivalente are required strings stored as TEXT. Unlike the
                    // Cuenta and LineaCuenta defaults, they have no default, so an INSERT with a
                    // null value fails the NOT NULL constraint.
                    b.Property<string>("Monto")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("MontoEquivalente")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("Referencia")
                        .HasMaxLength(128)
                        .HasColumnType("TEXT");

                    b.Property<byte[]>("RegistradoPorUsuarioId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<byte[]>("SucursalId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<byte[]>("TenantId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<byte[]>("TurnoCajaId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.HasKey("Id");

                    b.HasIndex("TenantId", "CuentaId");

                    // Serves queries of payments by cash shift and state within one tenant.
                    b.HasIndex("TenantId", "TurnoCajaId", "Estado");

                    b.ToTable("Pagos", (string)null);
                });

            modelBuilder.Entity("Evdero.PuntoDeVenta.Domain.ImpuestoAdicionalLineaCuenta", b =>
                {
                    // Cascade: deleting a LineaCuenta also deletes its ImpuestosAdicionales. EF
                    // does this for tracked entities, and SQLite does it while foreign_keys is on.
                    b.HasOne("Evdero.PuntoDeVenta.Domain.LineaCuenta", null)
                        .WithMany("ImpuestosAdicionales")
                        .HasForeignKey("LineaCuentaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("Evdero.PuntoDeVenta.Domain.LineaCuenta", b =>
                {
                    b.HasOne("Evdero.PuntoDeVenta.Domain.Cuenta", null)
                        .WithMany("Lineas")
                        .HasForeignKey("CuentaId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();
                });

            modelBuilder.Entity("Evdero.PuntoDeVenta.Domain.Cuenta", b =>
                {
                    // Lines is the collection navigation on Cuenta for the relationship above, so
                    // loading it fills a bill's lines.
                    b.Navigation("Lineas");
                });

            modelBuilder.Entity("Evdero.PuntoDeVenta.Domain.LineaCuenta", b =>
                {
                    // ImpuestosAdicionales is the collection on LineaCuenta for the cascade
                    // relationship configured above.
                    b.Navigation("ImpuestosAdicionales");
                });
#pragma warning restore 612, 618
        }
    }
}
