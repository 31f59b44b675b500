using System.Text.Json;

namespace Evdero.Tests;

/// <summary>PuntoDeVenta: el salón de la sucursal, las cuentas con sus líneas, ajustes y división, y el cobro.</summary>
public sealed class PuntoDeVentaTests
{
    private const string Tenant = "01JD0000000000000000000001";

    /// <summary>El propietario ingresado, con una sucursal nueva (que recibe el salón por defecto) en la sesión.</summary>
    private static async Task<(ProgramaDePrueba P, string Sucursal)> ConSucursalAsync()
    {
        var p = await ProgramaDePrueba.IniciarAsync();
        await p.Exito($$"""CrearPrimerPropietario {"TenantId":"{{Tenant}}","Correo":"ana@example.com","NombreCompleto":"Ana Rojas","Pin":"1234"}""");
        var sucursal = (await p.Exito("""CrearSucursal {"Nombre":"Central"}""")).GetString()!;
        await p.Exito($$"""ActualizarSucursal {"SucursalId":"{{sucursal}}"}""");
        return (p, sucursal);
    }

    private static JsonElement Area(JsonElement salon, string nombre) =>
        salon.EnumerateArray().Single(a => a.GetProperty("Nombre").GetString() == nombre);

    private static string Id(JsonElement e) => e.GetProperty("Id").GetString()!;

    [Fact]
    public async Task Sin_sesion_sin_sucursal_o_sin_permiso_el_POS_no_opera()
    {
        await using var p = await ProgramaDePrueba.IniciarAsync();
        await p.Falla("ListarSalon", "POS.SIN_SESION");
        await p.Falla("""AbrirCuenta {"Nombre":"Barra"}""", "POS.SIN_SESION");

        await p.Exito($$"""CrearPrimerPropietario {"TenantId":"{{Tenant}}","Correo":"ana@example.com","NombreCompleto":"Ana Rojas","Pin":"1234"}""");
        await p.Falla("ListarCuentasAbiertas", "POS.SIN_SUCURSAL");

        var sucursal = (await p.Exito("""CrearSucursal {"Nombre":"Central"}""")).GetString();
        var luis = (await p.Exito("""CrearUsuario {"NombreUsuario":"luis","NombreCompleto":"Luis Mora","Pin":"5678","NivelAutoridad":2}""")).GetString();
        var cobrar = Administracion.Domain.Permiso.Crear("POS.COBRAR", "-", "-").Valor!.Id;
        await p.Exito($$"""AsignarPermisosUsuario {"UsuarioId":"{{luis}}","PermisoIds":["{{cobrar}}"],"NombreRolPersonalizado":"Cajero"}""");
        await p.Exito($$"""AutenticarUsuario {"TenantId":"{{Tenant}}","NombreUsuario":"luis","Pin":"5678"}""");
        await p.Exito($$"""ActualizarSucursal {"SucursalId":"{{sucursal}}"}""");
        Assert.Equal(3, (await p.Exito("ListarSalon")).GetArrayLength());
        await p.Falla("""AbrirCuenta {"Nombre":"Barra"}""", "POS.PERMISO_DENEGADO");
    }

    [Fact]
    public async Task Una_sucursal_nueva_tiene_el_salon_por_defecto_y_se_configura()
    {
        var (p, sucursal) = await ConSucursalAsync();
        await using var _ = p;

        var salon = await p.Exito("ListarSalon");
        Assert.Equal(["Salón", "Terraza", "Barra"], salon.EnumerateArray().Select(a => a.GetProperty("Nombre").GetString()));
        Assert.Equal([6, 3, 4], salon.EnumerateArray().Select(a => a.GetProperty("Mesas").GetArrayLength()));
        Assert.Equal("🌿", Area(salon, "Terraza").GetProperty("Icono").GetString());
        // Sembrar otra vez no duplica.
        await p.Exito($$"""SembrarAreasPorDefecto {"TenantId":"{{Tenant}}","SucursalId":"{{sucursal}}"}""");
        Assert.Equal(3, (await p.Exito("ListarSalon")).GetArrayLength());

        var patio = (await p.Exito("""CrearAreaServicio {"Nombre":"Patio","Orden":4}""")).GetString();
        await p.Exito($$"""RenombrarArea {"AreaServicioId":"{{patio}}","NuevoNombre":"Jardín"}""");
        await p.Exito($$"""CambiarIconoArea {"AreaServicioId":"{{patio}}","Icono":"🌳"}""");
        await p.Exito($$"""ReordenarArea {"AreaServicioId":"{{patio}}","Direccion":"Arriba"}""");
        var mesa = (await p.Exito($$"""CrearMesa {"AreaServicioId":"{{patio}}","Nombre":"J1","Capacidad":2,"PosicionX":10,"PosicionY":20}""")).GetString();
        await p.Exito($$"""MoverMesa {"MesaId":"{{mesa}}","PosicionX":50,"PosicionY":60}""");
        await p.Exito($$"""RenombrarMesa {"MesaId":"{{mesa}}","NuevoNombre":"Jardín 1"}""");
        await p.Exito($$"""ActualizarCapacidadMesa {"MesaId":"{{mesa}}","Capacidad":6}""");

        salon = await p.Exito("ListarSalon");
        Assert.Equal(["Salón", "Terraza", "Jardín", "Barra"], salon.EnumerateArray().Select(a => a.GetProperty("Nombre").GetString()));
        var jardin = Area(salon, "Jardín");
        Assert.Equal("🌳", jardin.GetProperty("Icono").GetString());
        var j1 = jardin.GetProperty("Mesas")[0];
        Assert.Equal(("Jardín 1", 6, 50d, 10d), (j1.GetProperty("Nombre").GetString(), j1.GetProperty("Capacidad").GetInt32(),
            j1.GetProperty("PosicionX").GetDouble(), j1.GetProperty("PosicionPredeterminadaX").GetDouble()));

        // La distribución guardada es la que se restaura.
        Assert.Equal(1, (await p.Exito($$"""RestaurarDistribucionPredeterminada {"AreaServicioId":"{{patio}}"}""")).GetInt32());
        Assert.Equal(10d, Area(await p.Exito("ListarSalon"), "Jardín").GetProperty("Mesas")[0].GetProperty("PosicionX").GetDouble());
        await p.Exito($$"""MoverMesa {"MesaId":"{{mesa}}","PosicionX":70,"PosicionY":80}""");
        await p.Exito($$"""GuardarDistribucionPredeterminada {"AreaServicioId":"{{patio}}"}""");
        await p.Exito($$"""RestaurarDistribucionPredeterminada {"AreaServicioId":"{{patio}}"}""");
        Assert.Equal(70d, Area(await p.Exito("ListarSalon"), "Jardín").GetProperty("Mesas")[0].GetProperty("PosicionX").GetDouble());

        // Un área con mesas activas no se elimina; una mesa con cuenta abierta tampoco.
        await p.Falla($$"""EliminarArea {"AreaServicioId":"{{patio}}"}""", "POS.AREA_CON_MESAS");
        var cuenta = (await p.Exito($$"""AbrirCuenta {"MesaId":"{{mesa}}"}""")).GetString();
        await p.Falla($$"""EliminarMesa {"MesaId":"{{mesa}}"}""", "POS.MESA_OCUPADA");
        await p.Exito($$"""EliminarCuenta {"CuentaId":"{{cuenta}}"}""");
        await p.Exito($$"""EliminarMesa {"MesaId":"{{mesa}}"}""");
        await p.Exito($$"""EliminarArea {"AreaServicioId":"{{patio}}"}""");
        Assert.Equal(3, (await p.Exito("ListarSalon")).GetArrayLength());
        await p.Falla($$"""AbrirCuenta {"MesaId":"{{mesa}}"}""", "POS.MESA_NO_ENCONTRADA");
    }
}
