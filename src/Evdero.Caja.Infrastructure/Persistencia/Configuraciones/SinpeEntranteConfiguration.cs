using Evdero.Caja.Domain;
using Evdero.SharedKernel;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Evdero.Caja.Infrastructure.Persistencia.Configuraciones;

/// <summary>
/// Mapping de la entidad <see cref="SinpeEntrante"/>.
/// La tabla almacena los SINPEs recibidos con su remitente, referencia y estado.
/// </summary>
public sealed class SinpeEntranteConfiguration : IEntityTypeConfiguration<SinpeEntrante>
{
    public void Configure(EntityTypeBuilder<SinpeEntrante> builder)
    {
        builder.ToTable("SinpesEntrantes");

        builder.HasKey(s => s.Id);

        builder.Property(s => s.Telefono).HasMaxLength(32).IsRequired();
        // Cedula and NombreRemitente are optional columns, unlike Telefono and
        // ReferenciaProveedor.
        builder.Property(s => s.Cedula).HasMaxLength(32);
        builder.Property(s => s.NombreRemitente).HasMaxLength(128);
        // Required because it forms the unique key with TenantId. A reference repeated within the
        // same tenant fails on save.
        builder.Property(s => s.ReferenciaProveedor).HasMaxLength(128).IsRequired();
        builder.Property(s => s.TextoCrudo).HasMaxLength(1024).IsRequired();

        // Una sola fila por referencia del proveedor dentro del tenant
        builder.HasIndex(s => new { s.TenantId, s.ReferenciaProveedor }).IsUnique();
        // Listado por sucursal y estado
        builder.HasIndex(s => new { s.TenantId, s.SucursalId, s.Estado });
        // Búsqueda por teléfono
        builder.HasIndex(s => new { s.TenantId, s.Telefono });
    }
}
