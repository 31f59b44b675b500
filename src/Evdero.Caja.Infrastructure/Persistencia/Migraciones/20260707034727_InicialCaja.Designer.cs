using Evdero.Caja.Infrastructure.Persistencia;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace Evdero.Caja.Infrastructure.Persistencia.Migraciones
{
    [DbContext(typeof(CajaDbContext))]
    [Migration("20260707034727_InicialCaja")]
    partial class InicialCaja
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder.HasAnnotation("ProductVersion", "10.0.9");

            modelBuilder.Entity("Evdero.Caja.Domain.ArqueoCaja", b =>
                {
                    b.Property<byte[]>("Id")
                        .HasColumnType("BLOB");

                    b.Property<string>("DiferenciaCrc")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("DiferenciaUsd")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("EfectivoContadoCrc")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("EfectivoContadoUsd")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("EfectivoEsperadoCrc")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("EfectivoEsperadoUsd")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<long>("Fecha")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ModoConteo")
                        .HasColumnType("INTEGER");

                    b.Property<byte[]>("SucursalId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<byte[]>("TenantId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<byte[]>("TurnoCajaId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<byte[]>("UsuarioArqueoId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<byte[]>("UsuarioAutorizaId")
                        .HasColumnType("BLOB");

                    b.HasKey("Id");

                    b.HasIndex("TenantId", "TurnoCajaId");

                    b.ToTable("ArqueosCaja", (string)null);
                });

            modelBuilder.Entity("Evdero.Caja.Domain.ArqueoDenominacion", b =>
                {
                    b.Property<byte[]>("Id")
                        .HasColumnType("BLOB");

                    b.Property<byte[]>("ArqueoCajaId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<int>("Cantidad")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Moneda")
                        .HasColumnType("INTEGER");

                    b.Property<decimal>("ValorDenominacion")
                        .HasPrecision(12, 2)
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.HasIndex("ArqueoCajaId", "Moneda", "ValorDenominacion")
                        .IsUnique();

                    b.ToTable("ArqueosDenominaciones", (string)null);
                });

            modelBuilder.Entity("Evdero.Caja.Domain.MovimientoCaja", b =>
                {
                    b.Property<byte[]>("Id")
                        .HasColumnType("BLOB");

                    b.Property<string>("ComprobanteGastoPath")
                        .HasMaxLength(512)
                        .HasColumnType("TEXT");

                    b.Property<long>("Fecha")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Monto")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("Motivo")
                        .IsRequired()
                        .HasMaxLength(256)
                        .HasColumnType("TEXT");

                    b.Property<byte[]>("SucursalId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<byte[]>("TenantId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<int>("Tipo")
                        .HasColumnType("INTEGER");

                    b.Property<byte[]>("TurnoCajaId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<byte[]>("UsuarioAutorizaId")
                        .HasColumnType("BLOB");

                    b.Property<byte[]>("UsuarioId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.HasKey("Id");

                    b.HasIndex("TenantId", "TurnoCajaId");

                    b.ToTable("MovimientosCaja", (string)null);
                });

            modelBuilder.Entity("Evdero.Caja.Domain.PasivoServicio10", b =>
                {
                    b.Property<byte[]>("Id")
                        .HasColumnType("BLOB");

                    b.Property<int>("Bolsa")
                        .HasColumnType("INTEGER");

                    b.Property<byte[]>("CuentaId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<int>("Estado")
                        .HasColumnType("INTEGER");

                    b.Property<long>("FechaDevengo")
                        .HasColumnType("INTEGER");

                    b.Property<long>("FechaLimiteLiquidacion")
                        .HasColumnType("INTEGER");

                    b.Property<long?>("FechaLiquidacion")
                        .HasColumnType("INTEGER");

                    b.Property<byte[]>("LiquidadoPorUsuarioId")
                        .HasColumnType("BLOB");

                    b.Property<string>("Monto")
                        .IsRequired()
                        .HasColumnType("TEXT");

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

                    b.HasIndex("TenantId", "Estado", "FechaLimiteLiquidacion");

                    b.HasIndex("TenantId", "TurnoCajaId", "Estado");

                    b.ToTable("PasivosServicio10", (string)null);
                });

            modelBuilder.Entity("Evdero.Caja.Domain.TipoCambio", b =>
                {
                    b.Property<byte[]>("Id")
                        .HasColumnType("BLOB");

                    b.Property<decimal>("Compra")
                        .HasPrecision(10, 4)
                        .HasColumnType("TEXT");

                    b.Property<long>("Fecha")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Fuente")
                        .IsRequired()
                        .HasMaxLength(32)
                        .HasColumnType("TEXT");

                    b.Property<decimal>("Venta")
                        .HasPrecision(10, 4)
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.HasIndex("Fecha");

                    b.ToTable("TiposCambio", (string)null);
                });

            modelBuilder.Entity("Evdero.Caja.Domain.TotalPorMedio", b =>
                {
                    b.Property<byte[]>("Id")
                        .HasColumnType("BLOB");

                    b.Property<int>("MedioPago")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Total")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<byte[]>("TurnoCajaId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.HasKey("Id");

                    b.HasIndex("TurnoCajaId", "MedioPago")
                        .IsUnique();

                    b.ToTable("TurnosTotalesPorMedio", (string)null);
                });

            modelBuilder.Entity("Evdero.Caja.Domain.TurnoCaja", b =>
                {
                    b.Property<byte[]>("Id")
                        .HasColumnType("BLOB");

                    b.Property<long>("ActualizadoEn")
                        .HasColumnType("INTEGER");

                    b.Property<byte[]>("CajaId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<long>("CreadoEn")
                        .HasColumnType("INTEGER");

                    b.Property<string>("DiferenciaCrc")
                        .HasColumnType("TEXT");

                    b.Property<string>("DiferenciaUsd")
                        .HasColumnType("TEXT");

                    b.Property<string>("EfectivoContadoCrc")
                        .HasColumnType("TEXT");

                    b.Property<string>("EfectivoContadoUsd")
                        .HasColumnType("TEXT");

                    b.Property<string>("EfectivoEsperadoCrc")
                        .HasColumnType("TEXT");

                    b.Property<string>("EfectivoEsperadoUsd")
                        .HasColumnType("TEXT");

                    b.Property<int>("Estado")
                        .HasColumnType("INTEGER");

                    b.Property<long>("FechaApertura")
                        .HasColumnType("INTEGER");

                    b.Property<long?>("FechaCierre")
                        .HasColumnType("INTEGER");

                    b.Property<string>("FondoInicialCrc")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("FondoInicialUsd")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("NumeroTurno")
                        .IsRequired()
                        .HasMaxLength(64)
                        .HasColumnType("TEXT");

                    b.Property<byte[]>("SucursalId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<byte[]>("TenantId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<decimal>("TipoCambioApertura")
                        .HasPrecision(10, 4)
                        .HasColumnType("TEXT");

                    b.Property<byte[]>("UsuarioAperturaId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<byte[]>("UsuarioCierreId")
                        .HasColumnType("BLOB");

                    b.HasKey("Id");

                    b.HasIndex("CajaId")
                        .IsUnique()
                        .HasFilter("\"Estado\" IN (1, 3)");

                    b.HasIndex("TenantId", "NumeroTurno")
                        .IsUnique();

                    b.HasIndex("TenantId", "SucursalId", "Estado");

                    b.ToTable("TurnosCaja", (string)null);
                });

            modelBuilder.Entity("Evdero.Caja.Domain.ArqueoDenominacion", b =>
                {
                    b.HasOne("Evdero.Caja.Domain.ArqueoCaja", null)
                        .WithMany("Denominaciones")
                        .HasForeignKey("ArqueoCajaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("Evdero.Caja.Domain.TotalPorMedio", b =>
                {
                    b.HasOne("Evdero.Caja.Domain.TurnoCaja", null)
                        .WithMany("TotalesPorMedio")
                        .HasForeignKey("TurnoCajaId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("Evdero.Caja.Domain.ArqueoCaja", b =>
                {
                    b.Navigation("Denominaciones");
                });

            modelBuilder.Entity("Evdero.Caja.Domain.TurnoCaja", b =>
                {
                    b.Navigation("TotalesPorMedio");
                });
#pragma warning restore 612, 618
        }
    }
}
