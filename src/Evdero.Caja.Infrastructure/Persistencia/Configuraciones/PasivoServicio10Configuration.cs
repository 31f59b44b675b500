/*
 * Maps PasivoServicio10 rows to their own table with three composite indexes, each led by
 * TenantId.
 */
using Evdero.Caja.Domain;
using Evdero.SharedKernel;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Evdero.Caja.Infrastructure.Persistencia.Configuraciones;

public sealed class PasivoServicio10Configuration : IEntityTypeConfiguration<PasivoServicio10>
{
    public void Configure(EntityTypeBuilder<PasivoServicio10> builder)
    {
        builder.ToTable("PasivosServicio10");

        builder.HasKey(p => p.Id);
        builder.HasIndex(p => new { p.TenantId, p.TurnoCajaId, p.Estado });
        builder.HasIndex(p => new { p.TenantId, p.CuentaId });
        // Within a tenant, rows are ordered by state and then deadline, so a deadline range for
        // one state can be read from this index.
        builder.HasIndex(p => new { p.TenantId, p.Estado, p.FechaLimiteLiquidacion });
    }
}
