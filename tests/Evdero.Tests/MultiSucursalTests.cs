namespace Evdero.Tests;

public sealed class MultiSucursalTests
{
    private const string IdCualquiera = "01JD0000000000000000000000";

    [Fact]
    public async Task Sin_sesion_cada_comando_responde_SIN_SESION()
    {
        await using var programa = await ProgramaDePrueba.IniciarAsync();

        await programa.Falla("CrearSucursal {\"Nombre\":\"Central\"}", "MULTISUCURSAL.SIN_SESION");
        await programa.Falla($"ActualizarLogoSucursal {{\"SucursalId\":\"{IdCualquiera}\",\"Logo\":\"iVBORw0KGgo=\"}}", "MULTISUCURSAL.SIN_SESION");
        await programa.Falla($"CrearCaja {{\"SucursalId\":\"{IdCualquiera}\",\"Nombre\":\"Caja 1\"}}", "MULTISUCURSAL.SIN_SESION");
        await programa.Falla($"EditarCaja {{\"CajaId\":\"{IdCualquiera}\",\"NuevoNombre\":\"Caja 2\"}}", "MULTISUCURSAL.SIN_SESION");
    }
}
