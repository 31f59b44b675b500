namespace Evdero.Tests;

/// <summary>Facturacion: punto de emision, terminal e impresora.</summary>
public sealed class FacturacionTests
{
    private const string Tenant = "01JD0000000000000000000001";

    /// <summary>El primer propietario en sesion, con sucursal y caja.</summary>
    private static async Task<ProgramaDePrueba> IniciarEnCajaAsync()
    {
        var p = await ProgramaDePrueba.IniciarAsync();
        await p.Exito($$"""CrearPrimerPropietario {"TenantId":"{{Tenant}}","Correo":"ana.rojas@example.com","NombreCompleto":"Ana Rojas","Pin":"1234"}""");
        await p.Exito("""ActualizarSucursal {"SucursalId":"01JD0000000000000000000002"}""");
        await p.Exito("""SeleccionarCaja {"CajaId":"01JD0000000000000000000003"}""");
        return p;
    }

    [Fact]
    public async Task La_sucursal_queda_como_punto_de_emision_y_la_caja_como_terminal_con_su_impresora()
    {
        await using var p = await IniciarEnCajaAsync();

        await p.Falla("""ConfigurarPuntoEmision {"CodigoSucursal":"1","NombreTerminal":"Caja 1"}""", "FACTURACION.CODIGO_SUCURSAL_INVALIDO");
        await p.Falla("""ConfigurarImpresora {"TipoConexion":"Red","DireccionIp":"127.0.0.1"}""", "FACTURACION.TERMINAL_NO_REGISTRADA");
        var punto = await p.Exito("""ConfigurarPuntoEmision {"CodigoSucursal":"001","NombreTerminal":"Caja 1","NombreEquipo":"PC-1"}""");
        Assert.Equal("00001", punto.GetProperty("CodigoTerminal").GetString());
        Assert.False(punto.GetProperty("YaExistia").GetBoolean());
        var otraVez = await p.Exito("""ConfigurarPuntoEmision {"CodigoSucursal":"001","NombreTerminal":"Caja 1"}""");
        Assert.True(otraVez.GetProperty("YaExistia").GetBoolean());
        Assert.Equal(punto.GetProperty("TerminalFiscalId").GetString(), otraVez.GetProperty("TerminalFiscalId").GetString());

        await p.Exito("""SeleccionarCaja {"CajaId":"01JD0000000000000000000004"}""");
        Assert.Equal("00002", (await p.Exito("""ConfigurarPuntoEmision {"CodigoSucursal":"001","NombreTerminal":"Caja 2"}""")).GetProperty("CodigoTerminal").GetString());

        await p.Falla("""ConfigurarImpresora {"TipoConexion":"Red"}""", "FACTURACION.IMPRESORA_IP_REQUERIDA");
        await p.Falla("""ConfigurarImpresora {"TipoConexion":"Usb"}""", "FACTURACION.IMPRESORA_PUERTO_USB_REQUERIDO");
        await p.Exito("""ConfigurarImpresora {"TipoConexion":"Red","DireccionIp":"127.0.0.1","PuertoRed":9100}""");
    }
}
