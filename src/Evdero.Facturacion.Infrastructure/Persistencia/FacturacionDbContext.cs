using Evdero.Facturacion.Domain;
using Evdero.SharedKernel.Persistencia;
using Evdero.SharedKernel.Sesion;
using Microsoft.EntityFrameworkCore;

namespace Evdero.Facturacion.Infrastructure.Persistencia;

/// <summary>
/// Contexto de EF Core del módulo Facturación: comprobantes electrónicos, numeración fiscal, llaves
/// criptográficas, XML firmados y respuestas de Hacienda, sobre el SQLite compartido.
/// </summary>
public sealed class FacturacionDbContext(DbContextOptions<FacturacionDbContext> options, IContextoSesion sesion) : DbContext(options)
{
    /// <summary>La sesión con que se abrió el contexto.</summary>
    public IContextoSesion Sesion { get; } = sesion;

    /// <summary>
    /// Only these entities get a set. Lines, taxes, payment methods, terminals and consecutivos are
    /// reached through navigations.
    /// </summary>
    public DbSet<ComprobanteElectronico> ComprobantesElectronicos => Set<ComprobanteElectronico>();
    public DbSet<PuntoEmisionFiscal> PuntosEmisionFiscal => Set<PuntoEmisionFiscal>();
    public DbSet<XmlComprobanteFirmado> XmlsComprobantesFirmados => Set<XmlComprobanteFirmado>();
    public DbSet<LlaveCriptografica> LlavesCriptograficas => Set<LlaveCriptografica>();
    public DbSet<RespuestaHacienda> RespuestasHacienda => Set<RespuestaHacienda>();

    protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder) =>
        configurationBuilder.AplicarConvencionesEvdero();

    /// <summary>
    /// Registers every IEntityTypeConfiguration in this assembly, so a new configuration class
    /// needs no line here.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder) =>
        modelBuilder.ApplyConfigurationsFromAssembly(typeof(FacturacionDbContext).Assembly);
}
