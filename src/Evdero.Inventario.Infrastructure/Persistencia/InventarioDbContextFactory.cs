using Evdero.SharedKernel.Sesion;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;

namespace Evdero.Inventario.Infrastructure.Persistencia;

// Factory para que `dotnet ef migrations add` descubra el DbContext
// sin levantar el host. Connection string apunta a una DB local de diseño, no de producción.
public sealed class InventarioDbContextFactory : IDesignTimeDbContextFactory<InventarioDbContext>
    {
        /// <summary>
        /// Used only by the EF tools at design time, so no host or real session is available here.
        /// </summary>
        public InventarioDbContext CreateDbContext(string[] args)
        {
            // A relative SQLite path resolves against the working directory the EF tool runs in.
            DbContextOptions<InventarioDbContext> options = new DbContextOptionsBuilder<InventarioDbContext>()
                .UseSqlite("Data Source=evdero-diseno.db")
                .Options;

            return new InventarioDbContext(options, new SesionDeSistema());
        }

        /// <summary>
        /// Reports no active session and null ids, so the design-time context is built with no
        /// tenant, user, branch or register.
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
