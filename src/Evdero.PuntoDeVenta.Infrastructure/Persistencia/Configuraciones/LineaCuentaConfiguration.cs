/*
 * Maps account lines to the LineasCuenta table and their additional taxes to
 * ImpuestosAdicionalesLineaCuenta. Each line owns its additional-tax rows through the
 * LineaCuentaId foreign key. That key is declared by name in the second configuration and
 * referenced by name in the first.
 */
namespace Evdero.PuntoDeVenta.Infrastructure.Persistencia.Configuraciones;

using ByteAether.Ulid;
using Evdero.PuntoDeVenta.Domain;
using Evdero.SharedKernel;
using Microsoft.EntityFrameworkCore;

/// <summary>
/// Mapeo de <see cref="LineaCuenta"/> a tabla <c>LineasCuenta</c>.
/// Snapshot fiscal completo por línea + desglose de impuestos adicionales por línea.
/// </summary>
public sealed class LineaCuentaConfiguration : IEntityTypeConfiguration<LineaCuenta>
{
    /// <inheritdoc />
    public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<LineaCuenta> builder)
    {
        builder.ToTable("LineasCuenta");

        builder.HasKey(l => l.Id);

        // When an insert leaves one of these properties at its CLR default, EF Core omits it and
        // the column's SQL default applies.
        builder.Property(l => l.AgregadaPorUsuarioId)
            .HasDefaultValueSql("X'00000000000000000000000000000000'");
        builder.Property(l => l.CuentaId)
            .HasDefaultValueSql("X'00000000000000000000000000000000'");
        builder.Property(l => l.ProductoVentaId)
            .HasDefaultValueSql("X'00000000000000000000000000000000'");
        builder.Property(l => l.SucursalId)
            .HasDefaultValueSql("X'00000000000000000000000000000000'");
        builder.Property(l => l.TenantId)
            .HasDefaultValueSql("X'00000000000000000000000000000000'");
        builder.Property(l => l.ActualizadoEn)
            .HasDefaultValueSql("0");
        builder.Property(l => l.CreadoEn)
            .HasDefaultValueSql("0");

        builder.Property(l => l.Estado).HasDefaultValue(EstadoLinea.Anulada);
        builder.Property(l => l.Cantidad)
            .HasDefaultValueSql("'0'");
        builder.Property(l => l.TasaIva)
            .HasDefaultValueSql("'0'");

        // ValueGeneratedNever stops EF Core from treating PrecioBase as store-generated despite
        // the SQL default, so the entity's value is always sent on insert.
        builder.Property(l => l.PrecioBase)
            .HasDefaultValueSql(
                "'0|CRC'")
            .ValueGeneratedNever();

        // These defaults fill the column when a string is left null on insert, which keeps the
        // IsRequired (NOT NULL) columns below satisfiable.
        builder.Property(l => l.CodigoCabys)
            .HasDefaultValue("");
        builder.Property(l => l.CodigoTarifaIva)
            .HasDefaultValue("10");
        builder.Property(l => l.NombreProducto)
            .HasDefaultValue("");
        builder.Property(l => l.TipoImpuestoLetra)
            .HasDefaultValue("E");
        builder.Property(l => l.UnidadMedidaFiscal)
            .HasDefaultValue("Unid");

        builder.Property(l => l.NombreProducto).HasMaxLength(128).IsRequired();
        builder.Property(l => l.CodigoCabys).HasMaxLength(13).IsRequired();
        builder.Property(l => l.CodigoTarifaIva).HasMaxLength(2).IsRequired();
        builder.Property(l => l.TipoImpuestoLetra).HasMaxLength(1).IsRequired();
        builder.Property(l => l.UnidadMedidaFiscal).HasMaxLength(16).IsRequired();

        // Cantidad (12,3) holds up to 9 integer digits and 3 decimals, for example 1.250; the
        // (5,2) rates reach 999.99, for example 13.00.
        builder.Property(l => l.Cantidad).HasPrecision(12, 3);
        builder.Property(l => l.TasaIva).HasPrecision(5, 2);
        builder.Property(l => l.PorcentajeDescuentoLinea).HasPrecision(5, 2);

        // TenantId and CuentaId lead the index, so it also serves lookups by tenant and account
        // without Estado.
        builder.HasIndex(l => new { l.TenantId, l.CuentaId, l.Estado });

        // Deleting a line cascades to its additional-tax rows, while CuentaConfiguration restricts
        // deleting an account that still has lines.
        builder.HasMany(l => l.ImpuestosAdicionales)
            .WithOne()
            .HasForeignKey("LineaCuentaId")
            .OnDelete(DeleteBehavior.Cascade);

        // EF Core reads and fills ImpuestosAdicionales through its backing field instead of the
        // property accessor.
        builder.Navigation(l => l.ImpuestosAdicionales)
            .UsePropertyAccessMode(PropertyAccessMode.Field);
    }
}

/// <summary>
/// Mapeo de <see cref="ImpuestoAdicionalLineaCuenta"/> a tabla
/// <c>ImpuestosAdicionalesLineaCuenta</c>.
/// </summary>
public sealed class ImpuestoAdicionalLineaCuentaConfiguration
    : IEntityTypeConfiguration<ImpuestoAdicionalLineaCuenta>
{
    /// <inheritdoc />
    public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<ImpuestoAdicionalLineaCuenta> builder)
    {
        builder.ToTable("ImpuestosAdicionalesLineaCuenta");

        builder.HasKey(i => i.Id);

        builder.Property(i => i.Codigo).HasMaxLength(2).IsRequired();
        // Valor (18,4) holds up to 14 integer digits and 4 decimals.
        builder.Property(i => i.Valor).HasPrecision(18, 4);

        // Declares LineaCuentaId by name with the Ulid type, matching the name passed to
        // HasForeignKey in LineaCuentaConfiguration.
        builder.Property<Ulid>("LineaCuentaId");
    }
}
