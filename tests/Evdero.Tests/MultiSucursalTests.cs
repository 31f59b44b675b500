/*
 * Tests for branches and cash registers under the session's tenant. They check session and tenant
 * checks and name rules, and some open a service scope to inspect persisted rows directly through
 * the context. Every test runs its commands in order against a fresh program, and the rows read at
 * the end reflect only that script.
 */
using Evdero.MultiSucursal.Infrastructure.Persistencia;
using Evdero.SharedKernel.Sesion;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;

namespace Evdero.Tests;

/// <summary>MultiSucursal: sucursales (con logo) y cajas, a nombre del tenant de la sesion.</summary>
public sealed class MultiSucursalTests
{
    /// <summary>
    /// An id that matches no branch or register, used both without a session and to force not-found
    /// errors.
    /// </summary>
    private const string IdCualquiera = "01JD0000000000000000000000";

    /// <summary>Un PNG de 1x1, en base64 como lo lleva el JSON.</summary>
    private const string LogoPng = "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGP4z8AAAAMBAQDJ/pLvAAAAAElFTkSuQmCC";

    private static string Propietario(string tenant) =>
        $$"""CrearPrimerPropietario {"TenantId":"{{tenant}}","Correo":"ana.rojas@example.com","NombreCompleto":"Ana Rojas","Pin":"1234"}""";

    /// <summary>
    /// Unlike the inventory tests' helper, this one runs the command itself and reads the returned
    /// id string.
    /// </summary>
    private static async Task<string> Id(ProgramaDePrueba p, string linea) => (await p.Exito(linea)).GetString()!;

    [Fact]
    public async Task Sin_sesion_cada_comando_responde_SIN_SESION()
    {
        await using var programa = await ProgramaDePrueba.IniciarAsync();

        // Every command is rejected with the same code before its id or payload is looked at.
        await programa.Falla("CrearSucursal {\"Nombre\":\"Central\"}", "MULTISUCURSAL.SIN_SESION");
        await programa.Falla($"ActualizarLogoSucursal {{\"SucursalId\":\"{IdCualquiera}\",\"Logo\":\"{LogoPng}\"}}", "MULTISUCURSAL.SIN_SESION");
        await programa.Falla($"CrearCaja {{\"SucursalId\":\"{IdCualquiera}\",\"Nombre\":\"Caja 1\"}}", "MULTISUCURSAL.SIN_SESION");
        await programa.Falla($"EditarCaja {{\"CajaId\":\"{IdCualquiera}\",\"NuevoNombre\":\"Caja 2\"}}", "MULTISUCURSAL.SIN_SESION");
    }

    [Fact]
    public async Task El_propietario_crea_una_sucursal_con_logo_y_una_caja_que_renombra_y_selecciona()
    {
        await using var p = await ProgramaDePrueba.IniciarAsync();
        await p.Exito(Propietario("01JD0000000000000000000001"));

        // The spaces around the name are trimmed; the stored row reads "Central".
        var sucursal = await Id(p, """CrearSucursal {"Nombre":"  Central  "}""");
        await p.Exito($$"""ActualizarLogoSucursal {"SucursalId":"{{sucursal}}","Logo":"{{LogoPng}}"}""");
        var caja = await Id(p, $$"""CrearCaja {"SucursalId":"{{sucursal}}","Nombre":"Caja 1"}""");
        await p.Exito($$"""EditarCaja {"CajaId":"{{caja}}","NuevoNombre":"Caja principal"}""");
        await p.Exito($$"""SeleccionarCaja {"CajaId":"{{caja}}"}""");

        // `SeleccionarCaja` writes the register into the session context that the service provider
        // hands out.
        Assert.Equal(caja, p.Servicios.GetRequiredService<IContextoSesion>().CajaId.ToString());
        // A scope is needed because the database context is resolved per scope, not from the root
        // provider.
        using var alcance = p.Servicios.CreateScope();
        var db = alcance.ServiceProvider.GetRequiredService<MultiSucursalDbContext>();
        var filaSucursal = await db.Sucursales.SingleAsync();
        Assert.Equal(("Central", sucursal), (filaSucursal.Nombre, filaSucursal.Id.ToString()));
        // The logo is stored as the bytes decoded from the base64 text.
        Assert.Equal(Convert.FromBase64String(LogoPng), filaSucursal.Logo);
        var filaCaja = await db.Cajas.SingleAsync();
        Assert.Equal(("Caja principal", sucursal), (filaCaja.Nombre, filaCaja.SucursalId.ToString()));
        Assert.NotEqual(default, filaCaja.CreadoEn);
        // Sucursales es CRR: el logo queda anotado para replicarse.
        var cambiosLogo = await db.Database
            .SqlQueryRaw<long>("SELECT count(*) AS Value FROM crsql_changes WHERE \"table\" = 'Sucursales' AND cid = 'Logo'")
            .SingleAsync();
        // Exactly one change row for the logo column after a single logo update. The query aliases
        // the count as `Value` because `SqlQueryRaw` maps a scalar result from a column of that
        // name.
        Assert.Equal(1, cambiosLogo);
    }

    [Fact]
    public async Task Una_sucursal_o_caja_inexistente_o_de_otro_tenant_no_se_encuentra()
    {
        await using var p = await ProgramaDePrueba.IniciarAsync();
        await p.Exito(Propietario("01JD0000000000000000000001"));
        var sucursal = await Id(p, """CrearSucursal {"Nombre":"Central"}""");
        var caja = await Id(p, $$"""CrearCaja {"SucursalId":"{{sucursal}}","Nombre":"Caja 1"}""");

        // Unknown ids are reported as not found.
        await p.Falla($$"""ActualizarLogoSucursal {"SucursalId":"{{IdCualquiera}}","Logo":"{{LogoPng}}"}""", "MULTISUCURSAL.SUCURSAL_NO_ENCONTRADA");
        await p.Falla($$"""EditarCaja {"CajaId":"{{IdCualquiera}}","NuevoNombre":"Caja 2"}""", "MULTISUCURSAL.CAJA_NO_ENCONTRADA");

        await p.Exito("CerrarSesion");
        await p.Exito(Propietario("01JD0000000000000000000002"));
        // After switching to an owner of another tenant, the first tenant's branch and register
        // are also not found, so lookups are limited to the session's tenant.
        await p.Falla($$"""ActualizarLogoSucursal {"SucursalId":"{{sucursal}}","Logo":"{{LogoPng}}"}""", "MULTISUCURSAL.SUCURSAL_NO_ENCONTRADA");
        await p.Falla($$"""EditarCaja {"CajaId":"{{caja}}","NuevoNombre":"Caja 2"}""", "MULTISUCURSAL.CAJA_NO_ENCONTRADA");
    }

    [Fact]
    public async Task Un_nombre_vacio_o_de_mas_de_160_caracteres_se_rechaza_y_la_caja_conserva_el_suyo()
    {
        await using var p = await ProgramaDePrueba.IniciarAsync();
        await p.Exito(Propietario("01JD0000000000000000000001"));
        // 161 characters, one over the 160 limit named in the test.
        var largo = new string('x', 161);

        await p.Falla("""CrearSucursal {"Nombre":"   "}""", "MULTISUCURSAL.NOMBRE_VACIO");
        await p.Falla($$"""CrearSucursal {"Nombre":"{{largo}}"}""", "MULTISUCURSAL.NOMBRE_DEMASIADO_LARGO");
        var sucursal = await Id(p, """CrearSucursal {"Nombre":"Central"}""");
        // An empty register name is rejected just like a blank branch name.
        await p.Falla($$"""CrearCaja {"SucursalId":"{{sucursal}}","Nombre":""}""", "MULTISUCURSAL.NOMBRE_VACIO");
        var caja = await Id(p, $$"""CrearCaja {"SucursalId":"{{sucursal}}","Nombre":"Caja 1"}""");
        await p.Falla($$"""EditarCaja {"CajaId":"{{caja}}","NuevoNombre":"{{largo}}"}""", "MULTISUCURSAL.NOMBRE_DEMASIADO_LARGO");

        using var alcance = p.Servicios.CreateScope();
        var db = alcance.ServiceProvider.GetRequiredService<MultiSucursalDbContext>();
        // The rejected rename left the stored name unchanged.
        Assert.Equal("Caja 1", (await db.Cajas.SingleAsync()).Nombre);
    }
}
