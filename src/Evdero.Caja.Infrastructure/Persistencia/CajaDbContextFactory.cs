using Evdero.SharedKernel.Sesion;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;

namespace Evdero.Caja.Infrastructure.Persistencia;

/// <summary>
/// Factory de diseno para tooling de EF (dotnet ef migrations, dotnet ef database update).
/// El host de Caja NO la usa en runtime — ahi el motor DI resuelve el contexto.
/// Se provee un SesionDeSistema sin sesion activa porque, en diseno, los interceptores
/// no tienen contexto real y AplicarContextoDeSesion omite los valores seguros.
/// </summary>
public sealed class CajaDbContextFactory : IDesignTimeDbContextFactory<CajaDbContext>
{
    public CajaDbContext CreateDbContext(string[] args)
    {
        // The relative file name resolves against the working directory the ef command runs in, so
        // running it from another folder reads or creates a different database file.
        var opciones = new DbContextOptionsBuilder<CajaDbContext>()
            .UseSqlite("Data Source=evdero-diseno.db")
            .Options;

        return new CajaDbContext(opciones, new SesionDeSistema());
    }

    /// <summary>
    /// Sesion de tooling sin usuario autenticado ni tenant, sucursal o caja.
    /// </summary>
    private sealed class SesionDeSistema : IContextoSesion
    {
        /// <summary>
        /// Stays false with every identifier null, so tooling never runs with a partial session.
        /// </summary>
        public bool HaySesionActiva => false;
        public ByteAether.Ulid.Ulid? UsuarioId => null;
        public ByteAether.Ulid.Ulid? TenantId => null;
        public ByteAether.Ulid.Ulid? SucursalId => null;
        public ByteAether.Ulid.Ulid? CajaId => null;
    }
}
