/*
 * Creates the outbound-notification table. Identifiers are BLOB columns, the type, state and
 * attempt count are INTEGER, and both timestamps are 64-bit INTEGER. Up builds the table, its key
 * and two tenant-led indexes. Down drops the table along with its indexes. BuildTargetModel
 * describes the same entity so EF Core can compare later model changes against it.
 */
#pragma warning disable CA1861
#pragma warning disable IDE1006

namespace Evdero.Notificaciones.Infrastructure.Persistencia.Migraciones
{
    using System;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Migrations;
    using Evdero.Notificaciones.Infrastructure.Persistencia;

    /// <inheritdoc />
    [global::Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(NotificacionesDbContext))]
    [global::Microsoft.EntityFrameworkCore.Migrations.Migration("20260815000000_InicialNotificaciones")]
    public partial class InicialNotificaciones : global::Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        /// <inheritdoc />
        protected override void Up(global::Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // Only ComprobanteId, DestinatarioCopia and UltimoError accept null, so every other
            // field needs a value before insert. The 160, 200 and 1000 character caps match those
            // declared in BuildTargetModel.
            migrationBuilder.CreateTable(
                name: "NotificacionesSalientes",
                columns: table => new
                {
                    Id = table.Column<global::System.Byte[]>(type: "BLOB", nullable: false),
                    TenantId = table.Column<global::System.Byte[]>(type: "BLOB", nullable: false),
                    Tipo = table.Column<global::System.Int32>(type: "INTEGER", nullable: false),
                    ComprobanteId = table.Column<global::System.Byte[]>(type: "BLOB", nullable: true),
                    Destinatario = table.Column<global::System.String>(type: "TEXT", maxLength: 160, nullable: false),
                    DestinatarioCopia = table.Column<global::System.String>(type: "TEXT", maxLength: 160, nullable: true),
                    Asunto = table.Column<global::System.String>(type: "TEXT", maxLength: 200, nullable: false),
                    CuerpoHtml = table.Column<global::System.String>(type: "TEXT", nullable: false),
                    Estado = table.Column<global::System.Int32>(type: "INTEGER", nullable: false),
                    IntentosEnvio = table.Column<global::System.Int32>(type: "INTEGER", nullable: false),
                    UltimoError = table.Column<global::System.String>(type: "TEXT", maxLength: 1000, nullable: true),
                    CreadoEn = table.Column<global::System.Int64>(type: "INTEGER", nullable: false),
                    ActualizadoEn = table.Column<global::System.Int64>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // Id alone is the key and the tenant is not part of it, so ids must be unique
                    // across all tenants.
                    table.PrimaryKey("PK_NotificacionesSalientes", x => x.Id);
                });

            // Tenant first, then comprobante, to find a tenant's notification for one comprobante.
            // The index is not unique, so the database by itself does not hold a comprobante to a
            // single row.
            migrationBuilder.CreateIndex(
                name: "IX_NotificacionesSalientes_TenantId_ComprobanteId",
                table: "NotificacionesSalientes",
                columns: new[] { "TenantId", "ComprobanteId" });

            // Fits the tenant-and-state filtering that listing notifications pending or in error
            // needs.
            migrationBuilder.CreateIndex(
                name: "IX_NotificacionesSalientes_TenantId_Estado",
                table: "NotificacionesSalientes",
                columns: new[] { "TenantId", "Estado" });
        }

        /// <inheritdoc />
        protected override void Down(global::Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // Removes every queued notification with the table; no data is carried over.
            migrationBuilder.DropTable(
                name: "NotificacionesSalientes");
        }

        /// <inheritdoc />
        protected override void BuildTargetModel(global::Microsoft.EntityFrameworkCore.ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618

            modelBuilder.HasAnnotation("ProductVersion", "10.0.9");

            // Keyed by the entity's full type name, so moving or renaming NotificacionSaliente
            // changes what the next migration is compared against.
            modelBuilder.Entity("Evdero.Notificaciones.Domain.NotificacionSaliente", b =>
                {
                    b.Property<global::System.Byte[]>("Id")
                        .HasColumnType("BLOB");

                    b.Property<global::System.Int64>("ActualizadoEn")
                        .HasColumnType("INTEGER");

                    b.Property<global::System.String>("Asunto")
                        .IsRequired()
                        .HasMaxLength(200)
                        .HasColumnType("TEXT");

                    // No IsRequired, matching the nullable column, so a notification need not
                    // refer to a comprobante.
                    b.Property<global::System.Byte[]>("ComprobanteId")
                        .HasColumnType("BLOB");

                    b.Property<global::System.Int64>("CreadoEn")
                        .HasColumnType("INTEGER");

                    b.Property<global::System.String>("CuerpoHtml")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<global::System.String>("Destinatario")
                        .IsRequired()
                        .HasMaxLength(160)
                        .HasColumnType("TEXT");

                    b.Property<global::System.String>("DestinatarioCopia")
                        .HasMaxLength(160)
                        .HasColumnType("TEXT");

                    b.Property<global::System.Int32>("Estado")
                        .HasColumnType("INTEGER");

                    b.Property<global::System.Int32>("IntentosEnvio")
                        .HasColumnType("INTEGER");

                    // Marked required here while Id is not, because a key property is already
                    // non-null.
                    b.Property<global::System.Byte[]>("TenantId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    // Holds the TipoNotificacion value as an integer, so FacturaPorCorreo is
                    // stored as 0; renumbering the enum changes the meaning of existing rows.
                    b.Property<global::System.Int32>("Tipo")
                        .HasColumnType("INTEGER");

                    b.Property<global::System.String>("UltimoError")
                        .HasMaxLength(1000)
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.HasIndex("TenantId", "ComprobanteId");

                    b.HasIndex("TenantId", "Estado");

                    // The null schema keeps the table in the default schema.
                    b.ToTable("NotificacionesSalientes", (string)null);
                });
#pragma warning restore 612, 618
        }
    }
}
