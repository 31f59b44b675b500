using System;
using ByteAether.Ulid;
using Evdero.Caja.Domain;
using Evdero.SharedKernel;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Evdero.Caja.Infrastructure.Persistencia.Configuraciones;

/// <summary>Mapeo del turno de caja. Valores por defecto en columnas planas e índices por caja,
/// tenant y sucursal.</summary>
public sealed class TurnoCajaConfiguration : IEntityTypeConfiguration<TurnoCaja>
{
    public void Configure(EntityTypeBuilder<TurnoCaja> builder)
    {
        // Tabla plural consistente con el resto de BC.Caja (MovimientosCaja, ArqueosCaja, PasivosServicio10).
        builder.ToTable("TurnosCaja");
        builder.HasKey(t => t.Id);

        // With a SQL default, EF leaves these columns out of the INSERT when the property holds
        // its CLR default, and the database value is stored instead.
        builder.Property<Ulid>(t => t.CajaId).HasDefaultValueSql("X'00000000000000000000000000000000'");
        builder.Property<Ulid>(t => t.SucursalId).HasDefaultValueSql("X'00000000000000000000000000000000'");
        builder.Property<Ulid>(t => t.TenantId).HasDefaultValueSql("X'00000000000000000000000000000000'");
        builder.Property<Ulid>(t => t.UsuarioAperturaId).HasDefaultValueSql("X'00000000000000000000000000000000'");
        builder.Property<DateTimeOffset>(t => t.ActualizadoEn).HasDefaultValueSql("0");
        builder.Property<DateTimeOffset>(t => t.CreadoEn).HasDefaultValueSql("0");
        builder.Property<DateTimeOffset>(t => t.FechaApertura).HasDefaultValueSql("0");
        builder.Property(t => t.ConformeApertura).HasDefaultValue(false);
        // If Estado still holds the enum's zero value on insert, EF omits it and the row is stored
        // as Cerrado.
        builder.Property(t => t.Estado).HasDefaultValue(EstadoTurno.Cerrado);

        // ValueGeneratedNever makes EF always send the entity's value. The SQL default only fills
        // rows written outside EF, so it must use the same text form as the values EF writes.
        builder.Property(t => t.FondoInicialCrc)
            .HasDefaultValueSql("'0|CRC'")
            .ValueGeneratedNever();

        builder.Property(t => t.FondoInicialUsd)
            .HasDefaultValueSql("'0|USD'")
            .ValueGeneratedNever();

        builder.Property(t => t.NumeroTurno).HasDefaultValue(string.Empty);

        builder.Property(t => t.NumeroTurno)
            .HasMaxLength(64)
            .IsRequired();

        // Same precision as Compra and Venta in TiposCambio, so a rate copied from there keeps all
        // four decimals.
        builder.Property(t => t.TipoCambioApertura)
            .HasDefaultValueSql("'0'")
            .HasPrecision(10, 4);

        // Índice de la caja restringido a los turnos activos.
        builder.HasIndex(t => t.CajaId)
            .HasFilter("\"Estado\" IN (1, 3)");

        // Búsqueda por número dentro del tenant.
        builder.HasIndex(t => new { t.TenantId, t.NumeroTurno });

        // Listados por estado + sucursal.
        builder.HasIndex(t => new { t.TenantId, t.SucursalId, t.Estado });

        // Hijos 1:N del agregado (FK sombra TurnoCajaId).
        builder.HasMany(t => t.TotalesPorMedio)
            .WithOne()
            .HasForeignKey("TurnoCajaId")
            .OnDelete(DeleteBehavior.Cascade);

        // EF fills and tracks TotalesPorMedio through its backing field rather than through the
        // property.
        builder.Navigation(t => t.TotalesPorMedio).UsePropertyAccessMode(PropertyAccessMode.Field);
    }
}

/// <summary>Totales por medio de pago de un turno. El unique por (TurnoCajaId, MedioPago)
/// garantiza un único registro por par.</summary>
public sealed class TotalPorMedioConfiguration : IEntityTypeConfiguration<TotalPorMedio>
{
    public void Configure(EntityTypeBuilder<TotalPorMedio> builder)
    {
        builder.ToTable("TurnosTotalesPorMedio");
        builder.HasKey(t => t.Id);

        // La shadow FK viene de la navegación del turno; aquí solo marcamos unique por (Turno, MedioPago).
        builder.Property<Ulid>("TurnoCajaId");

        builder.HasIndex("TurnoCajaId", nameof(TotalPorMedio.MedioPago))
            .IsUnique();
    }
}
