using Evdero.Caja.Domain;
using Evdero.SharedKernel.Persistencia;
using Evdero.SharedKernel.Sesion;
using Microsoft.EntityFrameworkCore;

namespace Evdero.Caja.Infrastructure.Persistencia;

/// <summary>
/// Contexto EF Core de Caja sobre el SQLite compartido: turnos (tabla CRR), arqueos, movimientos,
/// pasivos del 10 %, SINPE entrantes y tipos de cambio.
/// </summary>
public sealed class CajaDbContext : DbContext
{
    public CajaDbContext(DbContextOptions<CajaDbContext> opciones, IContextoSesion sesion) : base(opciones)
        => Sesion = sesion;

    /// <summary>La sesión con que se abrió el contexto (sin sesión activa en el tooling de diseño).</summary>
    public IContextoSesion Sesion { get; }

    /// <summary>
    /// ArqueoDenominacion and TotalPorMedio have no DbSet; they load and cascade-delete through the
    /// Denominaciones and TotalesPorMedio navigations.
    /// </summary>
    public DbSet<TurnoCaja> Turnos => Set<TurnoCaja>();
    public DbSet<ArqueoCaja> Arqueos => Set<ArqueoCaja>();
    public DbSet<MovimientoCaja> Movimientos => Set<MovimientoCaja>();
    public DbSet<PasivoServicio10> PasivosServicio10 => Set<PasivoServicio10>();
    public DbSet<SinpeEntrante> SinpesEntrantes => Set<SinpeEntrante>();
    public DbSet<TipoCambio> TiposCambio => Set<TipoCambio>();

    protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder)
        => configurationBuilder.AplicarConvencionesEvdero();

    /// <summary>
    /// Picks up every entity configuration class in this assembly, so a new one needs no
    /// registration here.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder)
        => modelBuilder.ApplyConfigurationsFromAssembly(typeof(CajaDbContext).Assembly);
}
