using ByteAether.Ulid;
using Evdero.Facturacion.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Evdero.Facturacion.Infrastructure.Persistencia.Configuraciones;

/// <summary>
/// Configuracion EF Core del hijo LineaComprobante.
/// </summary>
public sealed class LineaComprobanteConfiguration : IEntityTypeConfiguration<LineaComprobante>
{
    /// <summary>
    /// Aplica la configuracion fluent de la linea.
    /// </summary>
    public void Configure(EntityTypeBuilder<LineaComprobante> builder)
    {
        // TipoBienServicio has no column: it is never saved, and LINQ queries cannot filter on it.
        builder.ToTable("LineasComprobante");

        builder.HasKey(l => l.Id);

        builder.Property(l => l.CodigoCabys)
            .HasMaxLength(13)
            .IsRequired();

        builder.Property(l => l.Detalle)
            .HasMaxLength(200)
            .IsRequired();

        builder.Property(l => l.UnidadMedida)
            .HasMaxLength(16)
            .IsRequired();

        builder.Property(l => l.NaturalezaDescuento)
            .HasMaxLength(80);

        // Precision 5 with scale 2 allows rates up to 999.99, with two decimals.
        builder.Property(l => l.TasaIva)
            .HasPrecision(5, 2);

        // A line number may appear only once per comprobante, so a second line with the same
        // NumeroLinea fails at SaveChanges.
        builder.HasIndex(l => new { l.ComprobanteElectronicoId, l.NumeroLinea })
            .IsUnique();

        builder.Ignore(l => l.TipoBienServicio);

        // The FK is a shadow property with no CLR member. Its name must match the one declared in
        // ImpuestoAdicionalLineaConfiguration. Deleting a line deletes its additional taxes.
        builder.HasMany(l => l.ImpuestosAdicionales)
            .WithOne()
            .HasForeignKey("LineaComprobanteId")
            .OnDelete(DeleteBehavior.Cascade);

        // EF loads and tracks the collection through its backing field and never goes through the
        // public property.
        builder.Navigation(l => l.ImpuestosAdicionales)
            .UsePropertyAccessMode(PropertyAccessMode.Field);
    }
}

/// <summary>
/// Configuracion EF Core del hijo ImpuestoAdicionalLinea.
/// </summary>
public sealed class ImpuestoAdicionalLineaConfiguration : IEntityTypeConfiguration<ImpuestoAdicionalLinea>
{
    /// <summary>
    /// Aplica la configuracion fluent del impuesto adicional.
    /// </summary>
    public void Configure(EntityTypeBuilder<ImpuestoAdicionalLinea> builder)
    {
        builder.ToTable("ImpuestosAdicionalesLinea");

        builder.HasKey(i => i.Id);

        // Declares the shadow FK as Ulid, with the name that the HasMany in
        // LineaComprobanteConfiguration points at.
        builder.Property<Ulid>("LineaComprobanteId");
    }
}

/// <summary>
/// Configuracion EF Core del hijo MedioPagoComprobante.
/// </summary>
public sealed class MedioPagoComprobanteConfiguration : IEntityTypeConfiguration<MedioPagoComprobante>
{
    /// <summary>
    /// Aplica la configuracion fluent del medio de pago del comprobante.
    /// </summary>
    public void Configure(EntityTypeBuilder<MedioPagoComprobante> builder)
    {
        builder.ToTable("MediosPagoComprobante");

        builder.HasKey(m => m.Id);

        builder.Property(m => m.Medio).IsRequired();
    }
}

/// <summary>
/// Configuracion EF Core para LlaveCriptografica.
/// </summary>
public sealed class LlaveCriptograficaConfiguration : IEntityTypeConfiguration<LlaveCriptografica>
{
    /// <summary>
    /// Aplica la configuracion fluent de LlaveCriptografica.
    /// </summary>
    public void Configure(EntityTypeBuilder<LlaveCriptografica> builder)
    {
        builder.ToTable("LlavesCriptograficas");

        builder.HasKey(l => l.Id);

        // 64 characters fit a SHA-256 digest written as hex.
        builder.Property(l => l.HuellaSha256)
            .IsRequired()
            .HasMaxLength(64);

        // At most one row per tenant and Ambiente may have Estado 1; rows with any other Estado
        // are not limited. The filter is raw SQL, so renaming Estado means editing this string.
        builder.HasIndex(l => new { l.TenantId, l.Ambiente })
            .HasFilter("\"Estado\" = 1")
            .IsUnique();
    }
}

/// <summary>
/// Configuracion EF Core para PuntoEmisionFiscal.
/// </summary>
public sealed class PuntoEmisionFiscalConfiguration : IEntityTypeConfiguration<PuntoEmisionFiscal>
{
    /// <summary>
    /// Aplica la configuracion fluent del punto de emision escritorio.
    /// </summary>
    public void Configure(EntityTypeBuilder<PuntoEmisionFiscal> builder)
    {
        builder.ToTable("PuntosEmisionFiscal");

        builder.HasKey(p => p.Id);

        builder.Property(p => p.TenantId).HasDefaultValueSql("X'00000000000000000000000000000000'");
        builder.Property(p => p.SucursalId).HasDefaultValueSql("X'00000000000000000000000000000000'");

        builder.Property(p => p.CodigoSucursal)
            .HasMaxLength(3)
            .IsRequired()
            .HasDefaultValue(string.Empty);

        builder.HasIndex(p => new { p.TenantId, p.CodigoSucursal });

        // Deleting a point of issue deletes its terminals, and through TerminalFiscal their
        // consecutivos as well.
        builder.HasMany(p => p.Terminales)
            .WithOne()
            .HasForeignKey(t => t.PuntoEmisionFiscalId)
            .OnDelete(DeleteBehavior.Cascade);

        builder.Navigation(p => p.Terminales)
            .UsePropertyAccessMode(PropertyAccessMode.Field);
    }
}

/// <summary>
/// Configuracion EF Core de TerminalFiscal con ConfiguracionImpresora como ComplexType.
/// </summary>
public sealed class TerminalFiscalConfiguration : IEntityTypeConfiguration<TerminalFiscal>
{
    /// <summary>
    /// Aplica la configuracion fluent de la terminal escritorio con la impresora embebida.
    /// </summary>
    public void Configure(EntityTypeBuilder<TerminalFiscal> builder)
    {
        builder.ToTable("TerminalesFiscales");

        builder.HasKey(t => t.Id);

        builder.Property(t => t.PuntoEmisionFiscalId).HasDefaultValueSql("X'00000000000000000000000000000000'");
        builder.Property(t => t.TerminalId).HasDefaultValueSql("X'00000000000000000000000000000000'");

        builder.Property(t => t.CodigoTerminal)
            .HasMaxLength(5)
            .IsRequired()
            .HasDefaultValue(string.Empty);

        builder.Property(t => t.Nombre)
            .HasMaxLength(64)
            .IsRequired()
            .HasDefaultValue(string.Empty);

        builder.Property(t => t.NombreEquipo)
            .HasMaxLength(64);

        builder.HasIndex(t => new { t.PuntoEmisionFiscalId, t.CodigoTerminal });

        builder.HasMany(t => t.Consecutivos)
            .WithOne()
            .HasForeignKey(c => c.TerminalFiscalId)
            .OnDelete(DeleteBehavior.Cascade);

        builder.Navigation(t => t.Consecutivos)
            .UsePropertyAccessMode(PropertyAccessMode.Field);

        // The printer fields are stored as columns of TerminalesFiscales, not in a table of their
        // own.
        builder.ComplexProperty(
            t => t.Impresora,
            impresora =>
            {
                impresora.Property(i => i.PuertoUsb).HasMaxLength(32);
                // 45 characters fit the longest textual form of an IPv6 address.
                impresora.Property(i => i.DireccionIp).HasMaxLength(45);
                impresora.Property(i => i.NombreImpresoraWindows).HasMaxLength(256);
                // On insert EF sends no value for a property that still holds its CLR default. The
                // database default set here is used instead of 0 or false.
                impresora.Property(i => i.TipoConexion).HasDefaultValue(TipoConexionImpresora.SinConfigurar);
                impresora.Property(i => i.PuertoRed).HasDefaultValue(9100);
                impresora.Property(i => i.ColumnasPapel).HasDefaultValue(42);
                impresora.Property(i => i.AbrirCajonAlCobrarEfectivo).HasDefaultValue(true);
            });
    }
}

/// <summary>
/// Configuracion EF Core del ConsecutivoFiscal de una terminal escritorio con su token de concurrencia optimista.
/// </summary>
public sealed class ConsecutivoFiscalConfiguration : IEntityTypeConfiguration<ConsecutivoFiscal>
{
    /// <summary>
    /// Aplica la configuracion fluent del consecutivo, incluido el token de concurrencia optimista.
    /// </summary>
    public void Configure(EntityTypeBuilder<ConsecutivoFiscal> builder)
    {
        builder.ToTable("ConsecutivosFiscales");

        builder.HasKey(c => c.Id);

        builder.Property(c => c.TerminalFiscalId).HasDefaultValueSql("X'00000000000000000000000000000000'");

        builder.Property(c => c.TipoDocumento).HasDefaultValue(TipoDocumentoFiscal.Factura);

        builder.HasIndex(c => new { c.TerminalFiscalId, c.TipoDocumento });

        // SaveChanges compares this value with the one that was read. If another writer changed it
        // in the meantime, the update fails with DbUpdateConcurrencyException instead of
        // overwriting it.
        builder.Property(c => c.UltimoConsecutivoUsado)
            .IsConcurrencyToken()
            .HasDefaultValue(0L);
    }
}

/// <summary>
/// Configuracion EF Core del hijo RespuestaHacienda dentro del agregado raiz ComprobanteElectronico.
/// </summary>
public sealed class RespuestaHaciendaConfiguration : IEntityTypeConfiguration<RespuestaHacienda>
{
    /// <summary>
    /// Aplica la configuracion fluent de la respuesta de Hacienda.
    /// </summary>
    public void Configure(EntityTypeBuilder<RespuestaHacienda> builder)
    {
        builder.ToTable("RespuestasHacienda");

        builder.HasKey(r => r.Id);

        builder.Property(r => r.XmlRespuesta).IsRequired();

        builder.Property(r => r.EstadoMensaje)
            .HasMaxLength(9);

        // At most one Hacienda response per comprobante; a second insert for the same comprobante
        // fails.
        builder.HasIndex(r => r.ComprobanteElectronicoId).IsUnique();
    }
}

/// <summary>
/// Configuracion EF Core del hijo XmlComprobanteFirmado dentro del agregado raiz ComprobanteElectronico.
/// </summary>
public sealed class XmlComprobanteFirmadoConfiguration : IEntityTypeConfiguration<XmlComprobanteFirmado>
{
    /// <summary>
    /// Aplica la configuracion fluent del XML firmado.
    /// </summary>
    public void Configure(EntityTypeBuilder<XmlComprobanteFirmado> builder)
    {
        builder.ToTable("XmlsComprobantesFirmados");

        builder.HasKey(x => x.Id);

        builder.Property(x => x.XmlFirmado).IsRequired();

        // Same length as HuellaSha256 in LlavesCriptograficas.
        builder.Property(x => x.HuellaLlaveUtilizada)
            .IsRequired()
            .HasMaxLength(64);

        // At most one signed XML per comprobante; a second insert for the same comprobante fails.
        builder.HasIndex(x => x.ComprobanteElectronicoId).IsUnique();
    }
}
