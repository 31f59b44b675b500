/*
 * Maps the linked-account entity onto the CuentasVinculadas table, setting column lengths, the
 * required fields, a string form for Metodo and a unique index on tenant.
 */
using Evdero.Suscripciones.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Evdero.Suscripciones.Infrastructure.Persistencia.Configuraciones;

public sealed class CuentaVinculadaConfiguration : IEntityTypeConfiguration<CuentaVinculada>
{
    public void Configure(EntityTypeBuilder<CuentaVinculada> builder)
    {
        builder.ToTable("CuentasVinculadas");
        builder.HasKey(c => c.Id);

        builder.Property(c => c.Correo).HasMaxLength(CuentaVinculada.LargoMaximoCorreo).IsRequired();
        builder.Property(c => c.NombreCuenta).HasMaxLength(160).IsRequired();
        builder.Property(c => c.IdGoogle).HasMaxLength(80);
        // Metodo is stored as text, which is why the migration backfill can write the literal
        // 'Google'.
        builder.Property(c => c.Metodo).HasConversion<string>().HasMaxLength(20);
        builder.Property(c => c.TokenSincronizacion).HasMaxLength(200).IsRequired();
        // Allows at most one linked account per TenantId; the database rejects a second row for
        // the same tenant.
        builder.HasIndex(c => c.TenantId).IsUnique();
    }
}
