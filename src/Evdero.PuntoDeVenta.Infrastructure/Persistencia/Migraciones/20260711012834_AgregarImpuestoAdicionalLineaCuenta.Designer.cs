using Evdero.PuntoDeVenta.Infrastructure.Persistencia;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace Evdero.PuntoDeVenta.Infrastructure.Persistencia.Migraciones
{
    [DbContext(typeof(PosDbContext))]
    [Migration("20260711012834_AgregarImpuestoAdicionalLineaCuenta")]
    partial class AgregarImpuestoAdicionalLineaCuenta
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder.HasAnnotation("ProductVersion", "10.0.9");

            modelBuilder.Entity("Evdero.PuntoDeVenta.Domain.AreaServicio", b =>
                {
                    b.Property<byte[]>("Id")
                        .HasColumnType("BLOB");

                    b.Property<bool>("Activa")
                        .HasColumnType("INTEGER");

                    b.Property<long>("ActualizadoEn")
                        .HasColumnType("INTEGER");

                    b.Property<long>("CreadoEn")
                        .HasColumnType("INTEGER");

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

                    b.HasIndex("TenantId", "SucursalId", "Activa");

                    b.ToTable("AreasServicio", (string)null);
                });

            modelBuilder.Entity("Evdero.PuntoDeVenta.Domain.Cuenta", b =>
                {
                    b.Property<byte[]>("Id")
                        .HasColumnType("BLOB");

                    b.Property<byte[]>("AbiertaPorUsuarioId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<long>("ActualizadoEn")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("AplicaServicioGlobal")
                        .HasColumnType("INTEGER");

                    b.Property<long?>("CerradaEn")
                        .HasColumnType("INTEGER");

                    b.Property<byte[]>("ClienteId")
                        .HasColumnType("BLOB");

                    b.Property<long?>("ConsecutivoInterno")
                        .HasColumnType("INTEGER");

                    b.Property<long>("CreadoEn")
                        .HasColumnType("INTEGER");

                    b.Property<byte[]>("CuentaPadreId")
                        .HasColumnType("BLOB");

                    b.Property<int>("Estado")
                        .HasColumnType("INTEGER");

                    b.Property<byte[]>("MesaId")
                        .HasColumnType("BLOB");

                    b.Property<string>("MontoDescuentoGlobal")
                        .HasColumnType("TEXT");

                    b.Property<string>("NombrePersonalizado")
                        .HasMaxLength(128)
                        .HasColumnType("TEXT");

                    b.Property<decimal?>("PorcentajeDescuentoGlobal")
                        .HasPrecision(5, 2)
                        .HasColumnType("TEXT");

                    b.Property<byte[]>("SucursalId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<byte[]>("TenantId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<byte[]>("TurnoCajaId")
                        .HasColumnType("BLOB");

                    b.HasKey("Id");

                    b.HasIndex("TenantId", "CuentaPadreId");

                    b.HasIndex("TenantId", "SucursalId", "ConsecutivoInterno");

                    b.HasIndex("TenantId", "SucursalId", "Estado");

                    b.ToTable("Cuentas", (string)null);
                });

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

                    b.Property<decimal>("Valor")
                        .HasPrecision(18, 4)
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.HasIndex("LineaCuentaId");

                    b.ToTable("ImpuestosAdicionalesLineaCuenta", (string)null);
                });

            modelBuilder.Entity("Evdero.PuntoDeVenta.Domain.LineaCuenta", b =>
                {
                    b.Property<byte[]>("Id")
                        .HasColumnType("BLOB");

                    b.Property<long>("ActualizadoEn")
                        .HasColumnType("INTEGER");

                    b.Property<byte[]>("AgregadaPorUsuarioId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<bool?>("AplicaServicioLinea")
                        .HasColumnType("INTEGER");

                    b.Property<decimal>("Cantidad")
                        .HasPrecision(12, 3)
                        .HasColumnType("TEXT");

                    b.Property<string>("CodigoCabys")
                        .IsRequired()
                        .HasMaxLength(13)
                        .HasColumnType("TEXT");

                    b.Property<string>("CodigoTarifaIva")
                        .IsRequired()
                        .HasMaxLength(2)
                        .HasColumnType("TEXT");

                    b.Property<long>("CreadoEn")
                        .HasColumnType("INTEGER");

                    b.Property<byte[]>("CuentaId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<int>("Estado")
                        .HasColumnType("INTEGER");

                    b.Property<string>("MontoDescuentoLinea")
                        .HasColumnType("TEXT");

                    b.Property<string>("NombreProducto")
                        .IsRequired()
                        .HasMaxLength(128)
                        .HasColumnType("TEXT");

                    b.Property<decimal?>("PorcentajeDescuentoLinea")
                        .HasPrecision(5, 2)
                        .HasColumnType("TEXT");

                    b.Property<string>("PrecioBase")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<byte[]>("ProductoVentaId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<byte[]>("SucursalId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<decimal>("TasaIva")
                        .HasPrecision(5, 2)
                        .HasColumnType("TEXT");

                    b.Property<byte[]>("TenantId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<string>("TipoImpuestoLetra")
                        .IsRequired()
                        .HasMaxLength(1)
                        .HasColumnType("TEXT");

                    b.Property<string>("UnidadMedidaFiscal")
                        .IsRequired()
                        .HasMaxLength(16)
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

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

                    b.Property<byte[]>("CuentaId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<int>("Estado")
                        .HasColumnType("INTEGER");

                    b.Property<long>("Fecha")
                        .HasColumnType("INTEGER");

                    b.Property<int>("MedioPago")
                        .HasColumnType("INTEGER");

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

                    b.HasIndex("TenantId", "TurnoCajaId", "Estado");

                    b.ToTable("Pagos", (string)null);
                });

            modelBuilder.Entity("Evdero.PuntoDeVenta.Domain.ImpuestoAdicionalLineaCuenta", b =>
                {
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
                    b.Navigation("Lineas");
                });

            modelBuilder.Entity("Evdero.PuntoDeVenta.Domain.LineaCuenta", b =>
                {
                    b.Navigation("ImpuestosAdicionales");
                });
#pragma warning restore 612, 618
        }
    }
}
