/*
 * Maps each configuration entity to its EF Core table, covering keys, required text columns with
 * length limits, and indexes. Unique indexes enforce the domain's one-per-scope rules at the
 * database level: one definition per key, one master key per tenant, one template per country and
 * version, and one value per key within a template. The country template owns its values through a
 * cascading relationship. Configuration values for the tenant level and the branch level get two
 * separate unique indexes.
 */
using Evdero.Configuracion.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Evdero.Configuracion.Infrastructure.Persistencia.Configuraciones;

/// <summary>Definiciones de opción — catálogo global.</summary>
public sealed class DefinicionOpcionConfiguration : IEntityTypeConfiguration<DefinicionOpcion>
{
    public void Configure(EntityTypeBuilder<DefinicionOpcion> builder)
    {
        builder.ToTable("DefinicionesOpciones");
        builder.HasKey(d => d.Id);
        builder.Property(d => d.Clave).HasMaxLength(100).IsRequired();
        builder.Property(d => d.Modulo).HasMaxLength(50).IsRequired();
        builder.Property(d => d.DescripcionUi).HasMaxLength(256).IsRequired();
        builder.Property(d => d.PermisoRequerido).HasMaxLength(100);
        // Clave is the lookup key for a definition, so a duplicate insert fails here instead of
        // producing two competing definitions.
        builder.HasIndex(d => d.Clave).IsUnique();
        builder.HasIndex(d => d.Modulo);
    }
}

/// <summary>Llaves maestras por tenant (envueltas con DPAPI).</summary>
public sealed class LlaveMaestraTenantConfiguration : IEntityTypeConfiguration<LlaveMaestraTenant>
{
    public void Configure(EntityTypeBuilder<LlaveMaestraTenant> builder)
    {
        builder.ToTable("LlavesMaestrasTenant");
        builder.HasKey(l => l.Id);
        builder.Property(l => l.ClaveEnvuelta).IsRequired();
        // Allows at most one master-key row per tenant.
        builder.HasIndex(l => l.TenantId).IsUnique();
    }
}

/// <summary>Plantillas de configuración por país (defaults legales).</summary>
public sealed class PlantillaPaisConfiguration : IEntityTypeConfiguration<PlantillaPais>
{
    public void Configure(EntityTypeBuilder<PlantillaPais> builder)
    {
        builder.ToTable("PlantillasPais");
        builder.HasKey(p => p.Id);
        builder.Property(p => p.CodigoPais).HasMaxLength(2).IsRequired();
        builder.Property(p => p.Version).HasMaxLength(32).IsRequired();
        builder.Property(p => p.Nombre).HasMaxLength(128).IsRequired();
        // The same country can have several templates only if their Version differs.
        builder.HasIndex(p => new { p.CodigoPais, p.Version }).IsUnique();

        // The foreign key is a shadow property, so values carry no CLR property for their parent.
        // Deleting a template deletes its values with it.
        builder.HasMany(p => p.Valores)
            .WithOne()
            .HasForeignKey("PlantillaPaisId")
            .OnDelete(DeleteBehavior.Cascade);
        // EF reads and writes Valores through its backing field instead of the property, so the
        // entity controls how the collection is exposed.
        builder.Navigation(p => p.Valores)
            .UsePropertyAccessMode(PropertyAccessMode.Field);
    }
}

/// <summary>Valores de plantilla por país (clave + JSON).</summary>
public sealed class ValorPlantillaPaisConfiguration : IEntityTypeConfiguration<ValorPlantillaPais>
{
    public void Configure(EntityTypeBuilder<ValorPlantillaPais> builder)
    {
        builder.ToTable("ValoresPlantillaPais");
        builder.HasKey(v => v.Id);
        // Declares the shadow key with an explicit type so that the string-named index below can
        // resolve it.
        builder.Property<ByteAether.Ulid.Ulid>("PlantillaPaisId");
        builder.Property(v => v.ClaveOpcion).HasMaxLength(100).IsRequired();
        builder.Property(v => v.ValorSerializado).IsRequired();
        // Allows only one value per option key inside a single template.
        builder.HasIndex("PlantillaPaisId", nameof(ValorPlantillaPais.ClaveOpcion)).IsUnique();
    }
}

/// <summary>Registros inmutables de cambios (auditoría).</summary>
public sealed class RegistroCambioConfiguracionConfiguration : IEntityTypeConfiguration<RegistroCambioConfiguracion>
{
    public void Configure(EntityTypeBuilder<RegistroCambioConfiguracion> builder)
    {
        builder.ToTable("RegistrosCambioConfiguracion");
        builder.HasKey(r => r.Id);
        builder.Property(r => r.ClaveOpcion).HasMaxLength(100).IsRequired();
        builder.Property(r => r.ValorNuevo).IsRequired();
        // Non-unique index that serves lookups by tenant and option key, ordered by date, over the
        // change history.
        builder.HasIndex(r => new { r.TenantId, r.ClaveOpcion, r.Fecha });
    }
}

/// <summary>Valores de configuración — específicos por tenant y sucursal.</summary>
public sealed class ValorConfiguracionConfiguration : IEntityTypeConfiguration<ValorConfiguracion>
{
    public void Configure(EntityTypeBuilder<ValorConfiguracion> builder)
    {
        builder.ToTable("ValoresConfiguracion");
        builder.HasKey(v => v.Id);
        builder.Property(v => v.ValorSerializado).IsRequired();
        // Índice único: un valor por (tenant, sucursal, definición).
        builder.HasIndex(v => new { v.TenantId, v.SucursalId, v.DefinicionOpcionId }).IsUnique();
        // In unique indexes NULLs count as distinct, so the three-column index above would allow
        // repeated rows with a null SucursalId. For example, two rows (T1, null, D1) both pass it.
        // This filtered index covers only rows with a null SucursalId and rejects the second of
        // them, which leaves a single tenant-level value per definition.
        builder.HasIndex(v => new { v.TenantId, v.DefinicionOpcionId })
            .IsUnique()
            .HasFilter("\"SucursalId\" IS NULL");
    }
}
