using Evdero.Caja.Infrastructure.Persistencia;
using Evdero.SharedKernel.Sesion;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;

namespace Evdero.Tests;

public sealed class CajaTests
{
    private sealed class SesionFija : IContextoSesion
    {
        public bool HaySesionActiva => false;
        public Ulid? UsuarioId => null;
        public Ulid? TenantId => null;
        public Ulid? SucursalId => null;
        public Ulid? CajaId => null;
    }

    [Fact]
    public async Task Las_migraciones_de_Caja_corren_sobre_una_base_vacia_y_cuadran_con_el_modelo()
    {
        await using var programa = await ProgramaDePrueba.IniciarAsync(ajustar: s => s.AddSingleton<IContextoSesion>(new SesionFija()));
        using var alcance = programa.Servicios.CreateScope();
        var db = alcance.ServiceProvider.GetRequiredService<CajaDbContext>();
        Assert.Empty(await db.Database.GetPendingMigrationsAsync());
        Assert.False(db.Database.HasPendingModelChanges());
    }
}
