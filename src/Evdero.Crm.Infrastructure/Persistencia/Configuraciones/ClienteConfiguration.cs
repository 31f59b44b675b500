/*
 * Maps Cliente to the "Clientes" table for EF Core. The tax identification is an owned type in the
 * same table, with a uniqueness index scoped by tenant. Location is flattened into prefixed
 * columns. The economic activities list is stored as one JSON column, with a value comparer so
 * changes to it are detected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using ByteAether.Ulid;
using Evdero.Crm.Domain;
using Evdero.SharedKernel;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Evdero.Crm.Infrastructure.Persistencia.Configuraciones;

public sealed class ClienteConfiguration : IEntityTypeConfiguration<Cliente>
{
    public void Configure(EntityTypeBuilder<Cliente> builder)
    {
        builder.ToTable("Clientes");
        builder.HasKey(c => c.Id);

        builder.Property(c => c.TenantId).HasColumnName("TenantId");

        builder.OwnsOne(c => c.Identificacion, id =>
        {
            id.Property(i => i.Tipo).HasColumnName("Identificacion_Tipo");
            id.Property(i => i.Numero).HasColumnName("Identificacion_Numero").HasMaxLength(20).IsRequired();

            // Shadow property mapped to the entity's own "TenantId" column, so the index below can
            // include the tenant. A Tipo and Numero pair is then unique per tenant only.
            id.Property<Ulid>("TenantIdIndiceSombra").HasColumnName("TenantId");
            id.HasIndex("TenantIdIndiceSombra", nameof(IdentificacionTributaria.Tipo), nameof(IdentificacionTributaria.Numero)).IsUnique();
        });

        builder.ComplexProperty(c => c.Ubicacion, ub =>
        {
            ub.Property(u => u.Provincia).HasColumnName("Ubicacion_Provincia");
            ub.Property(u => u.Canton).HasColumnName("Ubicacion_Canton");
            ub.Property(u => u.Distrito).HasColumnName("Ubicacion_Distrito");
            ub.Property(u => u.Barrio).HasColumnName("Ubicacion_Barrio").HasMaxLength(160);
            // OtrasSenas has no column, so its value is not saved or loaded.
            ub.Ignore(u => u.OtrasSenas);
        });

        builder.Property(c => c.NombreLegal).HasMaxLength(Cliente.LargoMaximoNombre).IsRequired();
        builder.Property(c => c.NombreComercial).HasMaxLength(160);
        builder.Property(c => c.Telefono).HasMaxLength(20);
        builder.Property(c => c.CorreoElectronico).HasMaxLength(160);
        builder.Property(c => c.Notas).HasMaxLength(1000);
        builder.Property(c => c.TipoExoneracion).HasMaxLength(80);
        builder.Property(c => c.NumeroAutorizacionExoneracion).HasMaxLength(40);
        builder.Property(c => c.PorcentajeExoneracion).HasPrecision(5, 2);

        // The comparer compares elements in order and treats null as empty. Snapshots are copied
        // with ToList. Without it, changes made inside the same list instance would not be
        // detected as modified.
        var comparadorActividades = new ValueComparer<IReadOnlyList<ActividadEconomica>>(
            (izq, der) => (izq ?? Array.Empty<ActividadEconomica>())
                .SequenceEqual(der ?? Array.Empty<ActividadEconomica>()),
            valor => valor.Aggregate(0, (hash, act) => HashCode.Combine(hash, act.GetHashCode())),
            valor => valor.ToList());

        // Serialized with default JSON options. Text that deserializes to null, such as "null",
        // comes back as an empty list.
        builder.Property(c => c.ActividadesEconomicas).HasConversion(
            valor => JsonSerializer.Serialize(valor, (JsonSerializerOptions?)null),
            texto => JsonSerializer.Deserialize<List<ActividadEconomica>>(texto, (JsonSerializerOptions?)null) ?? new List<ActividadEconomica>())
            .HasColumnName("ActividadesEconomicasJson")
            .Metadata.SetValueComparer(comparadorActividades);

        builder.Property(c => c.ActividadesActualizadasEn);
    }
}
