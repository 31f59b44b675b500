using Evdero.Administracion.Infrastructure.Sesion;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;

namespace Evdero.Administracion.Infrastructure.Persistencia;

/// <summary>
/// Factoría en tiempo de diseño para <c>dotnet ef</c>: construye el DbContext sin levantar la aplicación, con un
/// archivo SQLite común solo para generar/aplicar migraciones (no para correr la app).
/// </summary>
public sealed class AdministracionDbContextFactory : IDesignTimeDbContextFactory<AdministracionDbContext>
{
    public AdministracionDbContext CreateDbContext(string[] args)
    {
        var optionsBuilder = new DbContextOptionsBuilder<AdministracionDbContext>();
        optionsBuilder.UseSqlite("Data Source=evdero-diseno.db");
        // The null session reports no active session and no ids, so the design-time context is
        // built with no user or tenant behind it.
        return new AdministracionDbContext(optionsBuilder.Options, new ContextoSesionNulo());
    }
}
