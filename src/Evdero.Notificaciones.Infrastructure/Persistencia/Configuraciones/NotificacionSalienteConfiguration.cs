/*
 * Maps the NotificacionSaliente entity to the NotificacionesSalientes table with Id as key, length
 * and required limits on its text columns, and two composite indexes that both start with
 * TenantId.
 */
using Evdero.Notificaciones.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Evdero.Notificaciones.Infrastructure.Persistencia.Configuraciones;

/// <summary>Mapea la tabla <c>NotificacionesSalientes</c> de <c>NotificacionesDbContext</c>.</summary>
public sealed class NotificacionSalienteConfiguration : IEntityTypeConfiguration<NotificacionSaliente>
{
    public void Configure(EntityTypeBuilder<NotificacionSaliente> builder)
    {
        builder.ToTable("NotificacionesSalientes");
        builder.HasKey(n => n.Id);

        builder.Property(n => n.Destinatario).HasMaxLength(NotificacionSaliente.LargoMaximoCorreo).IsRequired();
        builder.Property(n => n.DestinatarioCopia).HasMaxLength(NotificacionSaliente.LargoMaximoCorreo);
        builder.Property(n => n.Asunto).HasMaxLength(NotificacionSaliente.LargoMaximoAsunto).IsRequired();
        builder.Property(n => n.CuerpoHtml).IsRequired();
        builder.Property(n => n.CuerpoTexto);
        // The literals 160 and 40 are the same limits written by the migration that added these
        // columns, so changing them alters the model and needs a new migration.
        builder.Property(n => n.NombreComercialEmisor).HasMaxLength(160);
        builder.Property(n => n.EtiquetaTipoComprobante).HasMaxLength(40);
        builder.Property(n => n.UltimoError).HasMaxLength(NotificacionSaliente.LargoMaximoError);

        // Neither index is unique, so one comprobante can have several notifications.
        builder.HasIndex(n => new { n.TenantId, n.ComprobanteId });
        builder.HasIndex(n => new { n.TenantId, n.Estado });
    }
}
