using Evdero.Facturacion.Infrastructure.Persistencia;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace Evdero.Facturacion.Infrastructure.Persistencia.Migraciones
{
    [DbContext(typeof(FacturacionDbContext))]
    [Migration("20260710180242_InicialFacturacion")]
    partial class InicialFacturacion
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder.HasAnnotation("ProductVersion", "10.0.9");

            modelBuilder.Entity("Evdero.Facturacion.Domain.ConsecutivoFiscal", b =>
                {
                    b.Property<byte[]>("Id")
                        .HasColumnType("BLOB");

                    b.Property<byte[]>("TerminalFiscalId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<int>("TipoDocumento")
                        .HasColumnType("INTEGER");

                    b.Property<long>("UltimoConsecutivoUsado")
                        .IsConcurrencyToken()
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("TerminalFiscalId", "TipoDocumento")
                        .IsUnique();

                    b.ToTable("ConsecutivosFiscales", (string)null);
                });

            modelBuilder.Entity("Evdero.Facturacion.Domain.PuntoEmisionFiscal", b =>
                {
                    b.Property<byte[]>("Id")
                        .HasColumnType("BLOB");

                    b.Property<string>("CodigoSucursal")
                        .IsRequired()
                        .HasMaxLength(3)
                        .HasColumnType("TEXT");

                    b.Property<byte[]>("SucursalId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<byte[]>("TenantId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.HasKey("Id");

                    b.HasIndex("TenantId", "CodigoSucursal")
                        .IsUnique();

                    b.ToTable("PuntosEmisionFiscal", (string)null);
                });

            modelBuilder.Entity("Evdero.Facturacion.Domain.TerminalFiscal", b =>
                {
                    b.Property<byte[]>("Id")
                        .HasColumnType("BLOB");

                    b.Property<byte[]>("CajaId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<string>("CodigoTerminal")
                        .IsRequired()
                        .HasMaxLength(5)
                        .HasColumnType("TEXT");

                    b.Property<byte[]>("PuntoEmisionFiscalId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.HasKey("Id");

                    b.HasIndex("PuntoEmisionFiscalId", "CodigoTerminal")
                        .IsUnique();

                    b.ToTable("TerminalesFiscales", (string)null);
                });

            modelBuilder.Entity("Evdero.Facturacion.Domain.ConsecutivoFiscal", b =>
                {
                    b.HasOne("Evdero.Facturacion.Domain.TerminalFiscal", null)
                        .WithMany("Consecutivos")
                        .HasForeignKey("TerminalFiscalId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("Evdero.Facturacion.Domain.TerminalFiscal", b =>
                {
                    b.HasOne("Evdero.Facturacion.Domain.PuntoEmisionFiscal", null)
                        .WithMany("Terminales")
                        .HasForeignKey("PuntoEmisionFiscalId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("Evdero.Facturacion.Domain.PuntoEmisionFiscal", b =>
                {
                    b.Navigation("Terminales");
                });

            modelBuilder.Entity("Evdero.Facturacion.Domain.TerminalFiscal", b =>
                {
                    b.Navigation("Consecutivos");
                });
#pragma warning restore 612, 618
        }
    }
}
