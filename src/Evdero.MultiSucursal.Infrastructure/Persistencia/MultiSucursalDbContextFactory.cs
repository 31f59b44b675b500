using Evdero.MultiSucursal.Infrastructure.Persistencia;
using Evdero.SharedKernel.Sesion;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Microsoft.EntityFrameworkCore.Infrastructure;
using ByteAether.Ulid;

namespace Evdero.MultiSucursal.Infrastructure.Persistencia;

/// <summary>
/// Factory de diseño para que las herramientas EF (dotnet ef migrations add/update)
/// puedan instanciar el DbContext sobre un archivo SQLite local, sin requerir DI ni una sesión real.
/// </summary>
public sealed class MultiSucursalDbContextFactory : IDesignTimeDbContextFactory<MultiSucursalDbContext>
{
    public MultiSucursalDbContext CreateDbContext(string[] args)
    {
        var optionsBuilder = new DbContextOptionsBuilder<MultiSucursalDbContext>();
        // The relative path resolves against the working directory the EF tools run in.
        optionsBuilder.UseSqlite("Data Source=evdero-diseno.db");

        return new MultiSucursalDbContext(optionsBuilder.Options, new SesionDeSistema());
    }

    /// <summary>
    /// Session with no active user and every id null, so the context can be built at design time
    /// without a real login.
    /// </summary>
    private sealed class SesionDeSistema : IContextoSesion
    {
        public bool HaySesionActiva => false;
        public Ulid? UsuarioId => null;
        public Ulid? TenantId => null;
        public Ulid? SucursalId => null;
        public Ulid? CajaId => null;
    }
}
