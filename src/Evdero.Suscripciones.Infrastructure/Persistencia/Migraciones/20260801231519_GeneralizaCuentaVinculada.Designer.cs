using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

#nullable disable

namespace Evdero.Suscripciones.Infrastructure.Persistencia.Migraciones
{
    partial class GeneralizaCuentaVinculada
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder.HasAnnotation("ProductVersion", "10.0.9");

            modelBuilder.Entity("Evdero.Suscripciones.Domain.CuentaVinculada", b =>
                {
                    b.Property<byte[]>("Id")
                        .HasColumnType("BLOB");

                    b.Property<long>("ActualizadoEn")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Correo")
                        .IsRequired()
                        .HasMaxLength(320)
                        .HasColumnType("TEXT");

                    b.Property<long>("CreadoEn")
                        .HasColumnType("INTEGER");

                    b.Property<long>("FechaVencimientoLicencia")
                        .HasColumnType("INTEGER");

                    b.Property<long>("FechaVinculacion")
                        .HasColumnType("INTEGER");

                    b.Property<string>("IdGoogle")
                        .HasMaxLength(80)
                        .HasColumnType("TEXT");

                    b.Property<bool>("LicenciaActiva")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Metodo")
                        .IsRequired()
                        .HasMaxLength(20)
                        .HasColumnType("TEXT");

                    b.Property<string>("NombreCuenta")
                        .IsRequired()
                        .HasMaxLength(160)
                        .HasColumnType("TEXT");

                    b.Property<byte[]>("TenantId")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.HasKey("Id");

                    b.HasIndex("TenantId")
                        .IsUnique();

                    b.ToTable("CuentasVinculadas", (string)null);
                });
#pragma warning restore 612, 618
        }
    }
}
