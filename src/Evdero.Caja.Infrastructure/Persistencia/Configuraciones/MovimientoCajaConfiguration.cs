/*
 * Maps cash movements to their own table, capping both text columns and indexing by tenant and
 * shift.
 */
using Evdero.Caja.Domain;
using Evdero.SharedKernel;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Evdero.Caja.Infrastructure.Persistencia.Configuraciones;

/// <summary>Mapeo de la entidad MovimientoCaja. Motivo obligatorio y ruta opcional
/// del comprobante de gasto.</summary>
public sealed class MovimientoCajaConfiguration : IEntityTypeConfiguration<MovimientoCaja>
{
    public void Configure(EntityTypeBuilder<MovimientoCaja> builder)
    {
        builder.ToTable("MovimientosCaja");
        builder.HasKey(m => m.Id);

        builder.Property(m => m.Motivo)
            .HasMaxLength(256)
            .IsRequired();

        builder.Property(m => m.ComprobanteGastoPath)
            .HasMaxLength(512);

        // TenantId leads this index, so queries filtering by tenant alone can use it, while
        // queries filtering only by shift cannot.
        builder.HasIndex(m => new { m.TenantId, m.TurnoCajaId });
    }
}
