/*
 * Maps payments to the Pagos table, capping Referencia at 128 characters and adding two composite
 * indexes.
 */
namespace Evdero.PuntoDeVenta.Infrastructure.Persistencia.Configuraciones;

using Evdero.PuntoDeVenta.Domain;
using Evdero.SharedKernel;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

/// <summary>
/// Mapeo de <see cref="Pago"/> a tabla <c>Pagos</c>.
/// </summary>
public sealed class PagoConfiguration : IEntityTypeConfiguration<Pago>
{
    /// <inheritdoc />
    public void Configure(EntityTypeBuilder<Pago> builder)
    {
        builder.ToTable("Pagos");

        builder.HasKey(p => p.Id);

        builder.Property(p => p.Referencia).HasMaxLength(128);

        // Both indexes lead with TenantId; the first also serves lookups by tenant and cash shift
        // without Estado.
        builder.HasIndex(p => new { p.TenantId, p.TurnoCajaId, p.Estado });
        builder.HasIndex(p => new { p.TenantId, p.CuentaId });
    }
}
