/*
 * Maps each receipt to a single row of ComprobantesElectronicos. The key and the consecutive are
 * stored as text, and the issuer, recipient, reference and summary are stored as prefixed columns
 * in that row. Lines and payment methods go to child tables keyed by ComprobanteElectronicoId and
 * are deleted with the receipt. Many columns carry database-side defaults, which the database
 * applies only when EF leaves the column out of an INSERT.
 */
using Evdero.Facturacion.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Evdero.Facturacion.Infrastructure.Persistencia.Configuraciones;

/// <summary>
/// Configuracion EF Core del agregado raiz ComprobanteElectronico: emisor, receptor, referencia y resumen como
/// tipos complejos, la clave y el consecutivo como texto, y sus lineas y medios de pago.
/// </summary>
public sealed class ComprobanteElectronicoConfiguration : IEntityTypeConfiguration<ComprobanteElectronico>
{
    /// <summary>
    /// SQL default expression shared by the TenantId and SucursalId columns.
    /// </summary>
    private const string UlidCero = "X'00000000000000000000000000000000'";

    public void Configure(EntityTypeBuilder<ComprobanteElectronico> builder)
    {
        builder.ToTable("ComprobantesElectronicos");
        builder.HasKey(c => c.Id);

        // The enum defaults below are raw SQL integers, so they must stay in step with the values
        // of those enums.
        builder.Property(c => c.TenantId).HasDefaultValueSql(UlidCero);
        builder.Property(c => c.SucursalId).HasDefaultValueSql(UlidCero);
        builder.Property(c => c.TipoComprobante).HasDefaultValueSql("1");
        builder.Property(c => c.SituacionClave).HasDefaultValueSql("1");
        builder.Property(c => c.Estado).HasDefaultValueSql("6");
        // HasDefaultValue takes a CLR value, which EF turns into the column default; the calls
        // above take SQL text instead.
        builder.Property(c => c.IntentosTransmision).HasDefaultValue(0);
        builder.Property(c => c.MotivoRechazo).HasMaxLength(500);
        builder.Property(c => c.NotificacionEncolada).HasDefaultValue(true);
        builder.Property(c => c.NotificacionPorPlazoVencidoEnviada).HasDefaultValue(false);
        // The exchange rate keeps five decimals, one more than the amounts mapped through Monto.
        builder.Property(c => c.TipoCambio).HasPrecision(18, 5);
        builder.Property(c => c.CreadoEn).HasDefaultValueSql("0");
        builder.Property(c => c.ActualizadoEn).HasDefaultValueSql("0");

        // The key is stored as its bare text and read back through the record constructor. Values
        // loaded from the database therefore skip the checks in ClaveNumerica.Crear.
        builder.Property(c => c.ClaveNumerica)
            .HasConversion(v => v.Valor, v => new ClaveNumerica(v))
            .HasColumnName("ClaveNumerica")
            .HasMaxLength(ClaveNumerica.Longitud)
            .IsRequired()
            .HasDefaultValueSql("''");

        // Same text mapping for the 20-character consecutive. Loading it likewise bypasses
        // NumeroConsecutivo.Crear.
        builder.Property(c => c.NumeroConsecutivo)
            .HasConversion(v => v.Valor, v => new NumeroConsecutivo(v))
            .HasColumnName("NumeroConsecutivo")
            .HasMaxLength(20)
            .IsRequired()
            .HasDefaultValueSql("''");

        // Nested complex properties put every issuer field into this row with an Emisor_ prefix,
        // so no separate table or join is needed.
        builder.ComplexProperty(c => c.Emisor, emisor =>
        {
            emisor.Property(e => e.NombreLegal).HasColumnName("Emisor_NombreLegal").HasMaxLength(100).IsRequired().HasDefaultValue("");
            emisor.Property(e => e.NombreComercial).HasColumnName("Emisor_NombreComercial").HasMaxLength(100);
            emisor.Property(e => e.CorreoElectronico).HasColumnName("Emisor_CorreoElectronico").HasMaxLength(160).IsRequired().HasDefaultValue("");
            emisor.Property(e => e.Telefono).HasColumnName("Emisor_Telefono").HasMaxLength(20);
            emisor.Property(e => e.CodigoActividadEconomica).HasColumnName("Emisor_CodigoActividadEconomica").HasMaxLength(6).IsRequired().HasDefaultValue("");
            // Identification and location nest one level deeper. Their column names are set
            // explicitly to keep the Emisor_ prefix.
            emisor.ComplexProperty(e => e.Identificacion, identificacion =>
            {
                identificacion.Property(i => i.Numero).HasColumnName("Emisor_Identificacion_Numero").HasMaxLength(20).IsRequired().HasDefaultValue("");
                identificacion.Property(i => i.Tipo).HasColumnName("Emisor_Identificacion_Tipo").HasDefaultValueSql("0");
            });
            emisor.ComplexProperty(e => e.Ubicacion, ubicacion =>
            {
                ubicacion.Property(u => u.Provincia).HasColumnName("Emisor_Ubicacion_Provincia").HasDefaultValue(0);
                ubicacion.Property(u => u.Canton).HasColumnName("Emisor_Ubicacion_Canton").HasDefaultValue(0);
                ubicacion.Property(u => u.Distrito).HasColumnName("Emisor_Ubicacion_Distrito").HasDefaultValue(0);
                ubicacion.Property(u => u.Barrio).HasColumnName("Emisor_Ubicacion_Barrio").HasMaxLength(160);
            });
        });

        // Recipient columns get no defaults, unlike the issuer's. Identificacion and Ubicacion are
        // nullable in the Receptor record.
        builder.ComplexProperty(c => c.Receptor, receptor =>
        {
            receptor.Property(r => r.NombreLegal).HasColumnName("Receptor_NombreLegal").HasMaxLength(100).IsRequired();
            receptor.Property(r => r.CorreoElectronico).HasColumnName("Receptor_CorreoElectronico").HasMaxLength(160);
            receptor.Property(r => r.Telefono).HasColumnName("Receptor_Telefono").HasMaxLength(20);
            receptor.ComplexProperty(r => r.Identificacion, identificacion =>
            {
                identificacion.Property(i => i.Numero).HasColumnName("Receptor_Identificacion_Numero").HasMaxLength(20).IsRequired();
                identificacion.Property(i => i.Tipo).HasColumnName("Receptor_Identificacion_Tipo");
            });
            receptor.ComplexProperty(r => r.Ubicacion, ubicacion =>
            {
                ubicacion.Property(u => u.Provincia).HasColumnName("Receptor_Ubicacion_Provincia");
                ubicacion.Property(u => u.Canton).HasColumnName("Receptor_Ubicacion_Canton");
                ubicacion.Property(u => u.Distrito).HasColumnName("Receptor_Ubicacion_Distrito");
                ubicacion.Property(u => u.Barrio).HasColumnName("Receptor_Ubicacion_Barrio").HasMaxLength(160);
            });
        });

        // Reference data used by credit and debit notes. Numero holds the referenced numeric key,
        // which matches its length of 50.
        builder.ComplexProperty(c => c.InformacionReferencia, referencia =>
        {
            referencia.Property(r => r.TipoDocIR).HasColumnName("Referencia_TipoDocumento");
            referencia.Property(r => r.TipoDocRefOtro).HasColumnName("Referencia_TipoDocumentoOtro").HasMaxLength(100);
            referencia.Property(r => r.Numero).HasColumnName("Referencia_Numero").HasMaxLength(50).IsRequired();
            referencia.Property(r => r.FechaEmisionIR).HasColumnName("Referencia_FechaEmisionIR");
            referencia.Property(r => r.Codigo).HasColumnName("Referencia_Codigo");
            referencia.Property(r => r.CodigoReferenciaOtro).HasColumnName("Referencia_CodigoOtro").HasMaxLength(100);
            referencia.Property(r => r.Razon).HasColumnName("Referencia_Razon").HasMaxLength(180).IsRequired();
        });

        // Every summary amount goes through Monto, so they all share precision 18,4 and a zero
        // default.
        builder.ComplexProperty(c => c.Resumen, resumen =>
        {
            Monto(resumen.Property(r => r.TotalVenta), "Resumen_TotalVenta");
            Monto(resumen.Property(r => r.TotalDescuentos), "Resumen_TotalDescuentos");
            Monto(resumen.Property(r => r.TotalVentaNeta), "Resumen_TotalVentaNeta");
            Monto(resumen.Property(r => r.TotalImpuestoIva), "Resumen_TotalImpuestoIva");
            Monto(resumen.Property(r => r.TotalImpuestosAdicionales), "Resumen_TotalImpuestosAdicionales");
            Monto(resumen.Property(r => r.MontoServicio10), "Resumen_MontoServicio10");
            Monto(resumen.Property(r => r.TotalComprobante), "Resumen_TotalComprobante");
            resumen.ComplexProperty(r => r.Mercancias, m =>
            {
                Monto(m.Property(t => t.Gravado), "Resumen_Mercancias_Gravado");
                Monto(m.Property(t => t.Exento), "Resumen_Mercancias_Exento");
                Monto(m.Property(t => t.NoSujeto), "Resumen_Mercancias_NoSujeto");
            });
            resumen.ComplexProperty(r => r.Servicios, s =>
            {
                Monto(s.Property(t => t.Gravado), "Resumen_Servicios_Gravado");
                Monto(s.Property(t => t.Exento), "Resumen_Servicios_Exento");
                Monto(s.Property(t => t.NoSujeto), "Resumen_Servicios_NoSujeto");
            });
        });

        // Neither index is unique. They speed up lookups by key and by tenant plus consecutive,
        // but they do not reject duplicates.
        builder.HasIndex(c => c.ClaveNumerica);
        builder.HasIndex(c => new { c.TenantId, c.NumeroConsecutivo });

        // Lines live in their own table, keyed by ComprobanteElectronicoId, with no navigation
        // back to the receipt. Deleting a receipt deletes its lines.
        builder.HasMany(c => c.Lineas)
            .WithOne()
            .HasForeignKey(l => l.ComprobanteElectronicoId)
            .OnDelete(DeleteBehavior.Cascade);
        // Field access makes EF read and fill the backing collection directly instead of going
        // through the Lineas property.
        builder.Navigation(c => c.Lineas).UsePropertyAccessMode(PropertyAccessMode.Field);

        // Payment methods follow the same pattern as the lines: child table, cascade delete and
        // field access.
        builder.HasMany(c => c.MediosPago)
            .WithOne()
            .HasForeignKey(m => m.ComprobanteElectronicoId)
            .OnDelete(DeleteBehavior.Cascade);
        builder.Navigation(c => c.MediosPago).UsePropertyAccessMode(PropertyAccessMode.Field);
    }

    /// <summary>
    /// Applies the column name, precision 18,4 and the SQL default to one summary decimal. The
    /// default is written as the quoted literal '0'.
    /// </summary>
    private static void Monto(ComplexTypePropertyBuilder<decimal> propiedad, string columna) =>
        propiedad.HasColumnName(columna).HasPrecision(18, 4).HasDefaultValueSql("'0'");
}
