/*
 * Maps AreaServicio to its table for EF Core, with an index for listing a tenant's branch areas
 * filtered by Activa.
 */
using Evdero.PuntoDeVenta.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Evdero.PuntoDeVenta.Infrastructure.Persistencia.Configuraciones;

/// <summary>
/// Configuración de <see cref="AreaServicio"/> para EF Core (tabla <c>AreasServicio</c>).
/// </summary>
public sealed class AreaServicioConfiguration : IEntityTypeConfiguration<AreaServicio>
{
    /// <inheritdoc />
    public void Configure(EntityTypeBuilder<AreaServicio> builder)
    {
        builder.ToTable("AreasServicio");
        builder.HasKey(a => a.Id);

        builder.Property(a => a.Nombre).HasMaxLength(64).IsRequired();
        // HasDefaultValueSql hands the icon default to the database. It therefore fills only
        // inserts that leave the column out.
        builder.Property(a => a.Icono)
            .HasMaxLength(8)
            .IsRequired()
            .HasDefaultValueSql("'🍽\uFE0F'");

        builder.HasIndex(a => new { a.TenantId, a.SucursalId, a.Activa });
    }
}
