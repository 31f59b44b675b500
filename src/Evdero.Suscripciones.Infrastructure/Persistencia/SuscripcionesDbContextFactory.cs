using Evdero.Suscripciones.Infrastructure.Persistencia;// Incluir el namespace que contiene SuscripcionesDbContext
using Evdero.SharedKernel.Sesion;
using ByteAether.Ulid;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;


namespace Evdero.Suscripciones.Infrastructure.Persistencia
{
    // IDesignTimeDbContextFactory<SuscripcionesDbContext> le dice a EF: 'No ejecutes el Startup, usa esta fábrica'
    public sealed class SuscripcionesDbContextFactory : IDesignTimeDbContextFactory<SuscripcionesDbContext>
    {
        /// <summary>
        /// Used by EF design-time tools such as migrations against a local SQLite file, not by the
        /// running app.
        /// </summary>
        public SuscripcionesDbContext CreateDbContext(string[] args)
        {
            var optionsBuilder = new DbContextOptionsBuilder<SuscripcionesDbContext>();

            // Le decimos que use el archivo que estás montando
            optionsBuilder.UseSqlite("Data Source=evdero-diseno.db");

            return new SuscripcionesDbContext(optionsBuilder.Options, new SesionDeSistema());
        }

        /// <summary>
        /// Design-time session: no active session and every id null, since no user or tenant exists
        /// here.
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
}
