namespace Evdero.PuntoDeVenta.Infrastructure.Persistencia.Configuraciones;

using Evdero.PuntoDeVenta.Domain;
using Evdero.SharedKernel;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

/// <summary>
/// Mapeo de <see cref="Cuenta"/> a tabla <c>Cuentas</c>.
/// Agregado raíz: contiene <see cref="Cuenta.Lineas"/>; el borrado de la cuenta queda restringido
/// mientras tenga líneas. ID ULID del cliente.
/// </summary>
public sealed class CuentaConfiguration : IEntityTypeConfiguration<Cuenta>
{
    /// <inheritdoc />
    public void Configure(EntityTypeBuilder<Cuenta> builder)
    {
        builder.ToTable("Cuentas");

        builder.HasKey(c => c.Id);

        builder.Property(c => c.AbiertaPorUsuarioId).HasDefaultValueSql("X'00000000000000000000000000000000'");
        builder.Property(c => c.SucursalId).HasDefaultValueSql("X'00000000000000000000000000000000'");
        builder.Property(c => c.TenantId).HasDefaultValueSql("X'00000000000000000000000000000000'");
        builder.Property(c => c.ActualizadoEn).HasDefaultValueSql("0");
        builder.Property(c => c.CreadoEn).HasDefaultValueSql("0");

        builder.Property(c => c.AplicaServicioGlobal).HasDefaultValue(false);
        // On insert, EF leaves out an Estado equal to the enum's CLR default when a column default
        // is set, so the database default is stored in its place.
        builder.Property(c => c.Estado).HasDefaultValue(EstadoCuenta.Anulada);

        builder.Property(c => c.NombrePersonalizado).HasMaxLength(128);
        builder.Property(c => c.Alias).HasMaxLength(128);

        // Up to 999.99, with two decimals.
        builder.Property(c => c.PorcentajeDescuentoGlobal).HasPrecision(5, 2);

        // Restrict means the database rejects deleting a cuenta that still has lineas, so the
        // lineas must be removed first.
        builder
            .HasMany(c => c.Lineas)
            .WithOne() // la línea no expone navegación de regreso (la cuenta es la raíz del agregado)
            .HasForeignKey(l => l.CuentaId)
            .OnDelete(DeleteBehavior.Restrict);

        // EF reads and writes the backing field, not the property getter.
        builder
            .Navigation(c => c.Lineas)
            .UsePropertyAccessMode(PropertyAccessMode.Field);

        // These indexes are not unique. They serve lookups by state, by parent account and by
        // consecutive number.
        builder.HasIndex(c => new { c.TenantId, c.SucursalId, c.Estado });
        builder.HasIndex(c => new { c.TenantId, c.CuentaPadreId });
        builder.HasIndex(c => new { c.TenantId, c.SucursalId, c.ConsecutivoInterno });
    }
}
