using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Evdero.Configuracion.Domain;
using Evdero.SharedKernel.Sesion;

namespace Evdero.Configuracion.Infrastructure.Persistencia;

/// <summary>
/// Fábrica de diseño para el framework de migraciones EF Core.
/// No lee configuración de la aplicación ni requiere una factoría de sesión activa.
/// </summary>
public sealed class ConfiguracionDbContextFactory : IDesignTimeDbContextFactory<ConfiguracionDbContext>
{
    public ConfiguracionDbContext CreateDbContext(string[] args)
    {
        // The fixed SQLite file is used only when the EF Core tools build the context. No
        // application configuration is read here.
        var options = new DbContextOptionsBuilder<ConfiguracionDbContext>()
            .UseSqlite("Data Source=evdero-diseno.db")
            .Options;

        // Passes a session with no user, tenant, branch or register, so the context can be built
        // without an active session.
        return new ConfiguracionDbContext(options, new SesionDeSistema());
    }

    /// <summary>
    /// Contexto de sesión nulo para el ciclo de vida de diseño de migraciones.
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
