/*
 * Maps Mesa to its table for EF Core, with a key on Id, a required bounded Nombre and a lookup
 * index.
 */
using Evdero.PuntoDeVenta.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Evdero.PuntoDeVenta.Infrastructure.Persistencia.Configuraciones;

/// <summary>
/// Configuración de <see cref="Mesa"/> para EF Core (tabla <c>Mesas</c>).
/// </summary>
public sealed class MesaConfiguration : IEntityTypeConfiguration<Mesa>
{
    /// <inheritdoc />
    public void Configure(EntityTypeBuilder<Mesa> builder)
    {
        builder.ToTable("Mesas");
        builder.HasKey(m => m.Id);

        builder.Property(m => m.Nombre).HasMaxLength(64).IsRequired();

        // The index leads with TenantId, so it cannot serve a lookup by AreaServicioId alone.
        builder.HasIndex(m => new { m.TenantId, m.SucursalId, m.AreaServicioId });
    }
}
