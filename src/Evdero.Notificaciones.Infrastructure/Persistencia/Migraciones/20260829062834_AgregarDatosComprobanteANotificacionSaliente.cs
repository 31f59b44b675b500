#pragma warning disable CA1861
#pragma warning disable IDE1006

namespace Evdero.Notificaciones.Infrastructure.Persistencia.Migraciones
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Migrations;
    using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
    using Evdero.Notificaciones.Infrastructure.Persistencia;

    /// <inheritdoc />
    [global::Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(NotificacionesDbContext))]
    [global::Microsoft.EntityFrameworkCore.Migrations.Migration("20260829062834_AgregarDatosComprobanteANotificacionSaliente")]
    public partial class AgregarDatosComprobanteANotificacionSaliente : global::Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        /// <inheritdoc />
        protected override void Up(global::Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // CuerpoTexto gets no length limit, in line with the configuration, which maps it
            // without HasMaxLength; existing notifications keep NULL here.
            migrationBuilder.AddColumn<global::System.String>(
                name: "CuerpoTexto",
                table: "NotificacionesSalientes",
                type: "TEXT",
                nullable: true);

            migrationBuilder.AddColumn<global::System.String>(
                name: "EtiquetaTipoComprobante",
                table: "NotificacionesSalientes",
                type: "TEXT",
                maxLength: 40,
                nullable: true);

            // FechaEmisionComprobante is stored as a 64-bit INTEGER and maps to Int64? in the
            // target model, so a notification without that date keeps NULL.
            migrationBuilder.AddColumn<global::System.Int64>(
                name: "FechaEmisionComprobante",
                table: "NotificacionesSalientes",
                type: "INTEGER",
                nullable: true);

            // The maxLength 160 here and 40 for EtiquetaTipoComprobante repeat the literals in
            // NotificacionSalienteConfiguration.
            migrationBuilder.AddColumn<global::System.String>(
                name: "NombreComercialEmisor",
                table: "NotificacionesSalientes",
                type: "TEXT",
                maxLength: 160,
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(global::Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            // Rolling back removes these columns together with whatever they hold, so the emisor
            // name, document label, issue date and plain-text body of every notification are lost.
            migrationBuilder.DropColumn(
                name: "CuerpoTexto",
                table: "NotificacionesSalientes");

            migrationBuilder.DropColumn(
                name: "EtiquetaTipoComprobante",
                table: "NotificacionesSalientes");

            migrationBuilder.DropColumn(
                name: "FechaEmisionComprobante",
                table: "NotificacionesSalientes");

            migrationBuilder.DropColumn(
                name: "NombreComercialEmisor",
                table: "NotificacionesSalientes");
        }

        /// <inheritdoc />
        protected override void BuildTargetModel(global::Microsoft.EntityFrameworkCore.ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618

            modelBuilder.HasAnnotation("ProductVersion", "10.0.9");

            // The entity is named by string and each property by its CLR type, so this migration
            // keeps its own copy of the model and does not change when the NotificacionSaliente
            // class changes later.
            modelBuilder.Entity("Evdero.Notificaciones.Domain.NotificacionSaliente", b =>
                {
                    // Id, ComprobanteId and TenantId are byte arrays in BLOB columns; only
                    // TenantId is marked required, while Id needs no flag because it is the key.
                    b.Property<global::System.Byte[]>("Id")
                        .HasColumnType("BLOB");

                    b.Property<global::System.Int64>("ActualizadoEn")
                        .HasColumnType("INTEGER");

                    b.Property<global::System.String>("Asunto")
                        .IsRequired()
                        .HasMaxLength(200)
                        .HasColumnType("TEXT");

                    b.Property<global::System.Byte[]>("ComprobanteId")
                        .HasColumnType("BLOB");

                    b.Property<global::System.Int64>("CreadoEn")
                        .HasColumnType("INTEGER");

                    b.Property<global::System.String>("CuerpoHtml")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<global::System.String>("CuerpoTexto")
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

                    b.Property<global::System.String>("EtiquetaTipoComprobante")
                        .HasMaxLength(40)
                        .HasColumnType("TEXT");

                    b.Property<global::System.Int64?>("FechaEmisionComprobante")
                        .HasColumnType("INTEGER");

                    b.Property<global::System.Int32>("IntentosEnvio")
                        .HasColumnType("INTEGER");

                    b.Property<global::System.String>("NombreComercialEmisor")
                        .HasMaxLength(160)
                        .HasColumnType("TEXT");

                    b.Property<global::System.Byte[]>("TenantId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<global::System.Int32>("Tipo")
                        .HasColumnType("INTEGER");

                    b.Property<global::System.String>("UltimoError")
                        .HasMaxLength(1000)
                        .HasColumnType("TEXT");

                    // The key and both indexes match HasKey and the two HasIndex calls in the
                    // configuration, so EF Core finds no index change to emit.
                    b.HasKey("Id");

                    b.HasIndex("TenantId", "ComprobanteId");

                    b.HasIndex("TenantId", "Estado");

                    // The null schema argument means the table is mapped without a schema name.
                    b.ToTable("NotificacionesSalientes", (string)null);
                });
#pragma warning restore 612, 618
        }
    }
}
