using System;
using System.Collections.Generic;
using Evdero.Crm.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace Evdero.Crm.Infrastructure.Persistencia.Migraciones
{
    [DbContext(typeof(CrmDbContext))]
    [Migration("20260726092941_InicialCrm")]
    partial class InicialCrm
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("ProductVersion", "10.0.9");

            modelBuilder.Entity("Evdero.Crm.Domain.Cliente", b =>
                {
                    b.Property<byte[]>("Id")
                        .HasColumnType("BLOB");

                    b.Property<string>("ActividadesEconomicas")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("ActividadesEconomicasJson");

                    b.Property<long?>("ActividadesActualizadasEn")
                        .HasColumnType("INTEGER");

                    b.Property<string>("CorreoElectronico")
                        .HasMaxLength(160)
                        .HasColumnType("TEXT");

                    b.Property<DateOnly?>("FechaVencimientoExoneracion")
                        .HasColumnType("TEXT");

                    b.Property<string>("NombreComercial")
                        .HasMaxLength(160)
                        .HasColumnType("TEXT");

                    b.Property<string>("NombreLegal")
                        .IsRequired()
                        .HasMaxLength(160)
                        .HasColumnType("TEXT");

                    b.Property<string>("Notas")
                        .HasMaxLength(1000)
                        .HasColumnType("TEXT");

                    b.Property<string>("NumeroAutorizacionExoneracion")
                        .HasMaxLength(40)
                        .HasColumnType("TEXT");

                    b.Property<decimal?>("PorcentajeExoneracion")
                        .HasPrecision(5, 2)
                        .HasColumnType("TEXT");

                    b.Property<string>("Telefono")
                        .HasMaxLength(20)
                        .HasColumnType("TEXT");

                    b.Property<byte[]>("TenantId")
                        .IsRequired()
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("BLOB")
                        .HasColumnName("TenantId");

                    b.Property<bool>("TieneExoneracion")
                        .HasColumnType("INTEGER");

                    b.Property<string>("TipoExoneracion")
                        .HasMaxLength(80)
                        .HasColumnType("TEXT");

                    b.ComplexProperty(typeof(Dictionary<string, object>), "Ubicacion", "Evdero.Crm.Domain.Cliente.Ubicacion#UbicacionFiscal", b1 =>
                        {
                            b1.Property<string>("Barrio")
                                .HasMaxLength(160)
                                .HasColumnType("TEXT")
                                .HasColumnName("Ubicacion_Barrio");

                            b1.Property<int>("Canton")
                                .HasColumnType("INTEGER")
                                .HasColumnName("Ubicacion_Canton");

                            b1.Property<int>("Distrito")
                                .HasColumnType("INTEGER")
                                .HasColumnName("Ubicacion_Distrito");

                            b1.Property<int>("Provincia")
                                .HasColumnType("INTEGER")
                                .HasColumnName("Ubicacion_Provincia");
                        });

                    b.HasKey("Id");

                    b.ToTable("Clientes");
                });

            modelBuilder.Entity("Evdero.Crm.Domain.Cliente", b =>
                {
                    b.OwnsOne("Evdero.SharedKernel.IdentificacionTributaria", "Identificacion", b1 =>
                        {
                            b1.Property<byte[]>("ClienteId")
                                .HasColumnType("BLOB");

                            b1.Property<string>("Numero")
                                .IsRequired()
                                .HasMaxLength(20)
                                .HasColumnType("TEXT")
                                .HasColumnName("Identificacion_Numero");

                            b1.Property<byte[]>("TenantIdIndiceSombra")
                                .IsRequired()
                                .ValueGeneratedOnUpdateSometimes()
                                .HasColumnType("BLOB")
                                .HasColumnName("TenantId");

                            b1.Property<int>("Tipo")
                                .HasColumnType("INTEGER")
                                .HasColumnName("Identificacion_Tipo");

                            b1.HasKey("ClienteId");

                            b1.HasIndex("TenantIdIndiceSombra", "Tipo", "Numero")
                                .IsUnique();

                            b1.ToTable("Clientes");

                            b1.WithOwner()
                                .HasForeignKey("ClienteId");
                        });

                    b.Navigation("Identificacion")
                        .IsRequired();
                });
#pragma warning restore 612, 618
        }
    }
}
