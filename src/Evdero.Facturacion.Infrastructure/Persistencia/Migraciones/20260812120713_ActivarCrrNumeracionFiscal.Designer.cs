using System;
using System.Collections.Generic;
using Evdero.Facturacion.Infrastructure.Persistencia;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace Evdero.Facturacion.Infrastructure.Persistencia.Migraciones
{
    [DbContext(typeof(FacturacionDbContext))]
    [Migration("20260812120713_ActivarCrrNumeracionFiscal")]
    partial class ActivarCrrNumeracionFiscal
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder.HasAnnotation("ProductVersion", "10.0.9");

            modelBuilder.Entity("Evdero.Facturacion.Domain.ComprobanteElectronico", b =>
                {
                    b.Property<byte[]>("Id")
                        .HasColumnType("BLOB");

                    b.Property<long>("ActualizadoEn")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasDefaultValueSql("0");

                    b.Property<string>("ClaveNumerica")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT")
                        .HasColumnName("ClaveNumerica")
                        .HasDefaultValueSql("''");

                    b.Property<long>("CreadoEn")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasDefaultValueSql("0");

                    b.Property<byte[]>("CuentaId")
                        .HasColumnType("BLOB");

                    b.Property<int>("Estado")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasDefaultValueSql("6");

                    b.Property<int>("IntentosTransmision")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasDefaultValue(0);

                    b.Property<string>("MotivoRechazo")
                        .HasMaxLength(500)
                        .HasColumnType("TEXT");

                    b.Property<bool>("NotificacionEncolada")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasDefaultValue(true);

                    b.Property<string>("NumeroConsecutivo")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(20)
                        .HasColumnType("TEXT")
                        .HasColumnName("NumeroConsecutivo")
                        .HasDefaultValueSql("''");

                    b.Property<int>("SituacionClave")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasDefaultValueSql("1");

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

                    b.Property<decimal?>("TipoCambio")
                        .HasPrecision(18, 5)
                        .HasColumnType("TEXT");

                    b.Property<int>("TipoComprobante")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasDefaultValueSql("1");

                    b.ComplexProperty<Dictionary<string, object>>("Emisor", "Evdero.Facturacion.Domain.ComprobanteElectronico.Emisor#Emisor", b1 =>
                        {
                            b1.IsRequired();

                            b1.Property<string>("CodigoActividadEconomica")
                                .IsRequired()
                                .ValueGeneratedOnAdd()
                                .HasMaxLength(6)
                                .HasColumnType("TEXT")
                                .HasDefaultValue("")
                                .HasColumnName("Emisor_CodigoActividadEconomica");

                            b1.Property<string>("CorreoElectronico")
                                .IsRequired()
                                .ValueGeneratedOnAdd()
                                .HasMaxLength(160)
                                .HasColumnType("TEXT")
                                .HasDefaultValue("")
                                .HasColumnName("Emisor_CorreoElectronico");

                            b1.Property<string>("NombreComercial")
                                .HasMaxLength(100)
                                .HasColumnType("TEXT")
                                .HasColumnName("Emisor_NombreComercial");

                            b1.Property<string>("NombreLegal")
                                .IsRequired()
                                .ValueGeneratedOnAdd()
                                .HasMaxLength(100)
                                .HasColumnType("TEXT")
                                .HasDefaultValue("")
                                .HasColumnName("Emisor_NombreLegal");

                            b1.Property<string>("Telefono")
                                .HasMaxLength(20)
                                .HasColumnType("TEXT")
                                .HasColumnName("Emisor_Telefono");

                            b1.ComplexProperty<Dictionary<string, object>>("Identificacion", "Evdero.Facturacion.Domain.ComprobanteElectronico.Emisor#Emisor.Identificacion#IdentificacionTributaria", b2 =>
                                {
                                    b2.IsRequired();

                                    b2.Property<string>("Numero")
                                        .IsRequired()
                                        .ValueGeneratedOnAdd()
                                        .HasMaxLength(20)
                                        .HasColumnType("TEXT")
                                        .HasDefaultValue("")
                                        .HasColumnName("Emisor_Identificacion_Numero");

                                    b2.Property<int>("Tipo")
                                        .ValueGeneratedOnAdd()
                                        .HasColumnType("INTEGER")
                                        .HasDefaultValueSql("0")
                                        .HasColumnName("Emisor_Identificacion_Tipo");
                                });

                            b1.ComplexProperty<Dictionary<string, object>>("Ubicacion", "Evdero.Facturacion.Domain.ComprobanteElectronico.Emisor#Emisor.Ubicacion#UbicacionFiscal", b2 =>
                                {
                                    b2.IsRequired();

                                    b2.Property<string>("Barrio")
                                        .HasMaxLength(160)
                                        .HasColumnType("TEXT")
                                        .HasColumnName("Emisor_Ubicacion_Barrio");

                                    b2.Property<int>("Canton")
                                        .ValueGeneratedOnAdd()
                                        .HasColumnType("INTEGER")
                                        .HasDefaultValue(0)
                                        .HasColumnName("Emisor_Ubicacion_Canton");

                                    b2.Property<int>("Distrito")
                                        .ValueGeneratedOnAdd()
                                        .HasColumnType("INTEGER")
                                        .HasDefaultValue(0)
                                        .HasColumnName("Emisor_Ubicacion_Distrito");

                                    b2.Property<int>("Provincia")
                                        .ValueGeneratedOnAdd()
                                        .HasColumnType("INTEGER")
                                        .HasDefaultValue(0)
                                        .HasColumnName("Emisor_Ubicacion_Provincia");
                                });
                        });

                    b.ComplexProperty<Dictionary<string, object>>("InformacionReferencia", "Evdero.Facturacion.Domain.ComprobanteElectronico.InformacionReferencia#InformacionReferencia", b1 =>
                        {
                            b1.Property<int>("Codigo")
                                .HasColumnType("INTEGER")
                                .HasColumnName("Referencia_Codigo");

                            b1.Property<DateOnly>("FechaEmisionReferencia")
                                .HasColumnType("TEXT")
                                .HasColumnName("Referencia_FechaEmision");

                            b1.Property<string>("NumeroConsecutivoReferencia")
                                .IsRequired()
                                .HasMaxLength(20)
                                .HasColumnType("TEXT")
                                .HasColumnName("Referencia_NumeroConsecutivo");

                            b1.Property<string>("Razon")
                                .IsRequired()
                                .HasMaxLength(180)
                                .HasColumnType("TEXT")
                                .HasColumnName("Referencia_Razon");

                            b1.Property<int>("TipoDocumentoReferencia")
                                .HasColumnType("INTEGER")
                                .HasColumnName("Referencia_TipoDocumento");
                        });

                    b.ComplexProperty<Dictionary<string, object>>("Receptor", "Evdero.Facturacion.Domain.ComprobanteElectronico.Receptor#Receptor", b1 =>
                        {
                            b1.Property<string>("CorreoElectronico")
                                .HasMaxLength(160)
                                .HasColumnType("TEXT")
                                .HasColumnName("Receptor_CorreoElectronico");

                            b1.Property<string>("NombreLegal")
                                .IsRequired()
                                .HasMaxLength(100)
                                .HasColumnType("TEXT")
                                .HasColumnName("Receptor_NombreLegal");

                            b1.Property<string>("Telefono")
                                .HasMaxLength(20)
                                .HasColumnType("TEXT")
                                .HasColumnName("Receptor_Telefono");

                            b1.ComplexProperty<Dictionary<string, object>>("Identificacion", "Evdero.Facturacion.Domain.ComprobanteElectronico.Receptor#Receptor.Identificacion#IdentificacionTributaria", b2 =>
                                {
                                    b2.Property<string>("Numero")
                                        .IsRequired()
                                        .HasMaxLength(20)
                                        .HasColumnType("TEXT")
                                        .HasColumnName("Receptor_Identificacion_Numero");

                                    b2.Property<int>("Tipo")
                                        .HasColumnType("INTEGER")
                                        .HasColumnName("Receptor_Identificacion_Tipo");
                                });

                            b1.ComplexProperty<Dictionary<string, object>>("Ubicacion", "Evdero.Facturacion.Domain.ComprobanteElectronico.Receptor#Receptor.Ubicacion#UbicacionFiscal", b2 =>
                                {
                                    b2.Property<string>("Barrio")
                                        .HasMaxLength(160)
                                        .HasColumnType("TEXT")
                                        .HasColumnName("Receptor_Ubicacion_Barrio");

                                    b2.Property<int>("Canton")
                                        .HasColumnType("INTEGER")
                                        .HasColumnName("Receptor_Ubicacion_Canton");

                                    b2.Property<int>("Distrito")
                                        .HasColumnType("INTEGER")
                                        .HasColumnName("Receptor_Ubicacion_Distrito");

                                    b2.Property<int>("Provincia")
                                        .HasColumnType("INTEGER")
                                        .HasColumnName("Receptor_Ubicacion_Provincia");
                                });
                        });

                    b.ComplexProperty<Dictionary<string, object>>("Resumen", "Evdero.Facturacion.Domain.ComprobanteElectronico.Resumen#ResumenFiscal", b1 =>
                        {
                            b1.IsRequired();

                            b1.Property<decimal>("MontoServicio10")
                                .ValueGeneratedOnAdd()
                                .HasPrecision(18, 4)
                                .HasColumnType("TEXT")
                                .HasDefaultValueSql("'0'")
                                .HasColumnName("Resumen_MontoServicio10");

                            b1.Property<decimal>("TotalComprobante")
                                .ValueGeneratedOnAdd()
                                .HasPrecision(18, 4)
                                .HasColumnType("TEXT")
                                .HasDefaultValueSql("'0'")
                                .HasColumnName("Resumen_TotalComprobante");

                            b1.Property<decimal>("TotalDescuentos")
                                .ValueGeneratedOnAdd()
                                .HasPrecision(18, 4)
                                .HasColumnType("TEXT")
                                .HasDefaultValueSql("'0'")
                                .HasColumnName("Resumen_TotalDescuentos");

                            b1.Property<decimal>("TotalImpuestoIva")
                                .ValueGeneratedOnAdd()
                                .HasPrecision(18, 4)
                                .HasColumnType("TEXT")
                                .HasDefaultValueSql("'0'")
                                .HasColumnName("Resumen_TotalImpuestoIva");

                            b1.Property<decimal>("TotalImpuestosAdicionales")
                                .ValueGeneratedOnAdd()
                                .HasPrecision(18, 4)
                                .HasColumnType("TEXT")
                                .HasDefaultValueSql("'0'")
                                .HasColumnName("Resumen_TotalImpuestosAdicionales");

                            b1.Property<decimal>("TotalVenta")
                                .ValueGeneratedOnAdd()
                                .HasPrecision(18, 4)
                                .HasColumnType("TEXT")
                                .HasDefaultValueSql("'0'")
                                .HasColumnName("Resumen_TotalVenta");

                            b1.Property<decimal>("TotalVentaNeta")
                                .ValueGeneratedOnAdd()
                                .HasPrecision(18, 4)
                                .HasColumnType("TEXT")
                                .HasDefaultValueSql("'0'")
                                .HasColumnName("Resumen_TotalVentaNeta");

                            b1.ComplexProperty<Dictionary<string, object>>("Mercancias", "Evdero.Facturacion.Domain.ComprobanteElectronico.Resumen#ResumenFiscal.Mercancias#TotalesPorCategoria", b2 =>
                                {
                                    b2.IsRequired();

                                    b2.Property<decimal>("Exento")
                                        .ValueGeneratedOnAdd()
                                        .HasPrecision(18, 4)
                                        .HasColumnType("TEXT")
                                        .HasDefaultValueSql("'0'")
                                        .HasColumnName("Resumen_Mercancias_Exento");

                                    b2.Property<decimal>("Gravado")
                                        .ValueGeneratedOnAdd()
                                        .HasPrecision(18, 4)
                                        .HasColumnType("TEXT")
                                        .HasDefaultValueSql("'0'")
                                        .HasColumnName("Resumen_Mercancias_Gravado");

                                    b2.Property<decimal>("NoSujeto")
                                        .ValueGeneratedOnAdd()
                                        .HasPrecision(18, 4)
                                        .HasColumnType("TEXT")
                                        .HasDefaultValueSql("'0'")
                                        .HasColumnName("Resumen_Mercancias_NoSujeto");
                                });

                            b1.ComplexProperty<Dictionary<string, object>>("Servicios", "Evdero.Facturacion.Domain.ComprobanteElectronico.Resumen#ResumenFiscal.Servicios#TotalesPorCategoria", b2 =>
                                {
                                    b2.IsRequired();

                                    b2.Property<decimal>("Exento")
                                        .ValueGeneratedOnAdd()
                                        .HasPrecision(18, 4)
                                        .HasColumnType("TEXT")
                                        .HasDefaultValueSql("'0'")
                                        .HasColumnName("Resumen_Servicios_Exento");

                                    b2.Property<decimal>("Gravado")
                                        .ValueGeneratedOnAdd()
                                        .HasPrecision(18, 4)
                                        .HasColumnType("TEXT")
                                        .HasDefaultValueSql("'0'")
                                        .HasColumnName("Resumen_Servicios_Gravado");

                                    b2.Property<decimal>("NoSujeto")
                                        .ValueGeneratedOnAdd()
                                        .HasPrecision(18, 4)
                                        .HasColumnType("TEXT")
                                        .HasDefaultValueSql("'0'")
                                        .HasColumnName("Resumen_Servicios_NoSujeto");
                                });
                        });

                    b.HasKey("Id");

                    b.HasIndex("ClaveNumerica");

                    b.HasIndex("TenantId", "NumeroConsecutivo");

                    b.ToTable("ComprobantesElectronicos", (string)null);
                });

            modelBuilder.Entity("Evdero.Facturacion.Domain.ConsecutivoFiscal", b =>
                {
                    b.Property<byte[]>("Id")
                        .HasColumnType("BLOB");

                    b.Property<byte[]>("TerminalFiscalId")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("BLOB")
                        .HasDefaultValueSql("X'00000000000000000000000000000000'");

                    b.Property<int>("TipoDocumento")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasDefaultValue(1);

                    b.Property<long>("UltimoConsecutivoUsado")
                        .IsConcurrencyToken()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER")
                        .HasDefaultValue(0L);

                    b.HasKey("Id");

                    b.HasIndex("TerminalFiscalId", "TipoDocumento");

                    b.ToTable("ConsecutivosFiscales", (string)null);
                });

            modelBuilder.Entity("Evdero.Facturacion.Domain.ImpuestoAdicionalLinea", b =>
                {
                    b.Property<byte[]>("Id")
                        .HasColumnType("BLOB");

                    b.Property<int>("Codigo")
                        .HasColumnType("INTEGER");

                    b.Property<byte[]>("LineaComprobanteId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<string>("Monto")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.HasIndex("LineaComprobanteId");

                    b.ToTable("ImpuestosAdicionalesLinea", (string)null);
                });

            modelBuilder.Entity("Evdero.Facturacion.Domain.LineaComprobante", b =>
                {
                    b.Property<byte[]>("Id")
                        .HasColumnType("BLOB");

                    b.Property<decimal>("Cantidad")
                        .HasColumnType("TEXT");

                    b.Property<string>("CodigoCabys")
                        .IsRequired()
                        .HasMaxLength(13)
                        .HasColumnType("TEXT");

                    b.Property<int>("CodigoTarifaIva")
                        .HasColumnType("INTEGER");

                    b.Property<byte[]>("ComprobanteElectronicoId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<string>("Detalle")
                        .IsRequired()
                        .HasMaxLength(200)
                        .HasColumnType("TEXT");

                    b.Property<string>("MontoDescuento")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("MontoImpuestoIva")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("MontoServicio10")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("MontoTotal")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("MontoTotalLinea")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("NaturalezaDescuento")
                        .HasMaxLength(80)
                        .HasColumnType("TEXT");

                    b.Property<int>("NumeroLinea")
                        .HasColumnType("INTEGER");

                    b.Property<string>("PrecioUnitario")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<string>("SubTotal")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<decimal>("TasaIva")
                        .HasPrecision(5, 2)
                        .HasColumnType("TEXT");

                    b.Property<string>("UnidadMedida")
                        .IsRequired()
                        .HasMaxLength(16)
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.HasIndex("ComprobanteElectronicoId", "NumeroLinea")
                        .IsUnique();

                    b.ToTable("LineasComprobante", (string)null);
                });

            modelBuilder.Entity("Evdero.Facturacion.Domain.LlaveCriptografica", b =>
                {
                    b.Property<byte[]>("Id")
                        .HasColumnType("BLOB");

                    b.Property<int>("Ambiente")
                        .HasColumnType("INTEGER");

                    b.Property<long>("CreadaEn")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Estado")
                        .HasColumnType("INTEGER");

                    b.Property<DateOnly>("FechaVencimiento")
                        .HasColumnType("TEXT");

                    b.Property<string>("HuellaSha256")
                        .IsRequired()
                        .HasMaxLength(64)
                        .HasColumnType("TEXT");

                    b.Property<int>("Origen")
                        .HasColumnType("INTEGER");

                    b.Property<byte[]>("TenantId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.HasKey("Id");

                    b.HasIndex("TenantId", "Ambiente")
                        .IsUnique()
                        .HasFilter("\"Estado\" = 1");

                    b.ToTable("LlavesCriptograficas", (string)null);
                });

            modelBuilder.Entity("Evdero.Facturacion.Domain.MedioPagoComprobante", b =>
                {
                    b.Property<byte[]>("Id")
                        .HasColumnType("BLOB");

                    b.Property<byte[]>("ComprobanteElectronicoId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<int>("Medio")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Monto")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.HasIndex("ComprobanteElectronicoId");

                    b.ToTable("MediosPagoComprobante", (string)null);
                });

            modelBuilder.Entity("Evdero.Facturacion.Domain.PuntoEmisionFiscal", b =>
                {
                    b.Property<byte[]>("Id")
                        .HasColumnType("BLOB");

                    b.Property<string>("CodigoSucursal")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(3)
                        .HasColumnType("TEXT")
                        .HasDefaultValue("");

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

                    b.HasKey("Id");

                    b.HasIndex("TenantId", "CodigoSucursal");

                    b.ToTable("PuntosEmisionFiscal", (string)null);
                });

            modelBuilder.Entity("Evdero.Facturacion.Domain.RespuestaHacienda", b =>
                {
                    b.Property<byte[]>("Id")
                        .HasColumnType("BLOB");

                    b.Property<int?>("CodigoMensaje")
                        .HasColumnType("INTEGER");

                    b.Property<byte[]>("ComprobanteElectronicoId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<string>("DetalleMensaje")
                        .HasColumnType("TEXT");

                    b.Property<string>("EstadoMensaje")
                        .HasMaxLength(9)
                        .HasColumnType("TEXT");

                    b.Property<long>("RecibidoEn")
                        .HasColumnType("INTEGER");

                    b.Property<byte[]>("TenantId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<byte[]>("XmlRespuesta")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.HasKey("Id");

                    b.HasIndex("ComprobanteElectronicoId")
                        .IsUnique();

                    b.ToTable("RespuestasHacienda", (string)null);
                });

            modelBuilder.Entity("Evdero.Facturacion.Domain.TerminalFiscal", b =>
                {
                    b.Property<byte[]>("Id")
                        .HasColumnType("BLOB");

                    b.Property<string>("CodigoTerminal")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(5)
                        .HasColumnType("TEXT")
                        .HasDefaultValue("");

                    b.Property<string>("Nombre")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasMaxLength(64)
                        .HasColumnType("TEXT")
                        .HasDefaultValue("");

                    b.Property<byte[]>("PuntoEmisionFiscalId")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("BLOB")
                        .HasDefaultValueSql("X'00000000000000000000000000000000'");

                    b.Property<byte[]>("TerminalId")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("BLOB")
                        .HasDefaultValueSql("X'00000000000000000000000000000000'");

                    b.ComplexProperty<Dictionary<string, object>>("Impresora", "Evdero.Facturacion.Domain.TerminalFiscal.Impresora#ConfiguracionImpresora", b1 =>
                        {
                            b1.IsRequired();

                            b1.Property<bool>("AbrirCajonAlCobrarEfectivo")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("INTEGER")
                                .HasDefaultValue(true);

                            b1.Property<int>("ColumnasPapel")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("INTEGER")
                                .HasDefaultValue(42);

                            b1.Property<string>("DireccionIp")
                                .HasMaxLength(45)
                                .HasColumnType("TEXT");

                            b1.Property<string>("NombreImpresoraWindows")
                                .HasMaxLength(256)
                                .HasColumnType("TEXT");

                            b1.Property<int>("PuertoRed")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("INTEGER")
                                .HasDefaultValue(9100);

                            b1.Property<string>("PuertoUsb")
                                .HasMaxLength(32)
                                .HasColumnType("TEXT");

                            b1.Property<int>("TipoConexion")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("INTEGER")
                                .HasDefaultValue(0);
                        });

                    b.HasKey("Id");

                    b.HasIndex("PuntoEmisionFiscalId", "CodigoTerminal");

                    b.ToTable("TerminalesFiscales", (string)null);
                });

            modelBuilder.Entity("Evdero.Facturacion.Domain.XmlComprobanteFirmado", b =>
                {
                    b.Property<byte[]>("Id")
                        .HasColumnType("BLOB");

                    b.Property<int>("AlgoritmoDigest")
                        .HasColumnType("INTEGER");

                    b.Property<byte[]>("ComprobanteElectronicoId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<long>("FirmadoEn")
                        .HasColumnType("INTEGER");

                    b.Property<string>("HuellaLlaveUtilizada")
                        .IsRequired()
                        .HasMaxLength(64)
                        .HasColumnType("TEXT");

                    b.Property<byte[]>("TenantId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<byte[]>("XmlFirmado")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.HasKey("Id");

                    b.HasIndex("ComprobanteElectronicoId")
                        .IsUnique();

                    b.ToTable("XmlsComprobantesFirmados", (string)null);
                });

            modelBuilder.Entity("Evdero.Facturacion.Domain.ConsecutivoFiscal", b =>
                {
                    b.HasOne("Evdero.Facturacion.Domain.TerminalFiscal", null)
                        .WithMany("Consecutivos")
                        .HasForeignKey("TerminalFiscalId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("Evdero.Facturacion.Domain.ImpuestoAdicionalLinea", b =>
                {
                    b.HasOne("Evdero.Facturacion.Domain.LineaComprobante", null)
                        .WithMany("ImpuestosAdicionales")
                        .HasForeignKey("LineaComprobanteId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("Evdero.Facturacion.Domain.LineaComprobante", b =>
                {
                    b.HasOne("Evdero.Facturacion.Domain.ComprobanteElectronico", null)
                        .WithMany("Lineas")
                        .HasForeignKey("ComprobanteElectronicoId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("Evdero.Facturacion.Domain.MedioPagoComprobante", b =>
                {
                    b.HasOne("Evdero.Facturacion.Domain.ComprobanteElectronico", null)
                        .WithMany("MediosPago")
                        .HasForeignKey("ComprobanteElectronicoId")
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

            modelBuilder.Entity("Evdero.Facturacion.Domain.ComprobanteElectronico", b =>
                {
                    b.Navigation("Lineas");

                    b.Navigation("MediosPago");
                });

            modelBuilder.Entity("Evdero.Facturacion.Domain.LineaComprobante", b =>
                {
                    b.Navigation("ImpuestosAdicionales");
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
