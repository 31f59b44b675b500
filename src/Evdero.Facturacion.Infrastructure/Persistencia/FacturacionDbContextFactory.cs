using Evdero.Facturacion.Infrastructure.Persistencia;
using Evdero.SharedKernel.Sesion;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;

namespace Evdero.Facturacion.Infrastructure.Persistencia;

/// <summary>
/// Fabrica de <see cref="FacturacionDbContext"/> en tiempo de diseño para
/// que las herramientas de EF Core (migraciones, scaffolding) puedan
/// descubrirla sin necesidad de un <c>Program.cs</c> del host.
/// Usa una base SQLite local fija solo para el diseño.
/// </summary>
public sealed class FacturacionDbContextFactory : IDesignTimeDbContextFactory<FacturacionDbContext>
{
    /// <summary>
    /// The tool arguments are ignored, so the connection is always the fixed one below.
    /// </summary>
    public FacturacionDbContext CreateDbContext(string[] args)
    {
        var options = new DbContextOptionsBuilder<FacturacionDbContext>()
            .UseSqlite("Data Source=evdero-diseno.db")
            .Options;
        // The context constructor takes a session; this stub reports none active.
        return new FacturacionDbContext(options, new SesionDeSistema());
    }

    /// <summary>
    /// Stub de <see cref="IContextoSesion"/> para el design-time. No hay
    /// sesion activa y todos los identificadores son nulos, porque la
    /// factoria solo se usa para construir el DbContext en herramientas
    /// de EF Core, no para escribir datos.
    /// </summary>
    private sealed class SesionDeSistema : IContextoSesion
    {
        public bool HaySesionActiva => false;
        public ByteAether.Ulid.Ulid? UsuarioId => null;
        public ByteAether.Ulid.Ulid? TenantId => null;
        public ByteAether.Ulid.Ulid? SucursalId => null;
        public ByteAether.Ulid.Ulid? CajaId => null;
    }
}
