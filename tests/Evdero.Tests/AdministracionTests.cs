namespace Evdero.Tests;

/// <summary>Administracion: primer propietario, ingreso, usuarios, permisos, perfiles y sesion.</summary>
public sealed class AdministracionTests
{
    private const string Tenant = "01JD0000000000000000000001";

    private static string PrimerPropietario(string pin = "1234") =>
        $$"""CrearPrimerPropietario {"TenantId":"{{Tenant}}","Correo":"ana.rojas@example.com","NombreCompleto":"Ana Rojas","Pin":"{{pin}}"}""";

    [Fact]
    public async Task El_primer_propietario_se_crea_en_una_base_vacia_y_vuelve_a_ingresar_con_su_pin()
    {
        await using var p = await ProgramaDePrueba.IniciarAsync();

        var propietario = await p.Exito(PrimerPropietario());
        Assert.Equal("Propietario", propietario.GetProperty("NombreRolPersonalizado").GetString());
        await p.Falla(PrimerPropietario(), "ADMIN.YA_EXISTE_PROPIETARIO");

        await p.Exito("CerrarSesion");
        await p.Falla("ListarUsuarios", "ADMIN.SIN_SESION");
        await p.Falla($$"""AutenticarUsuario {"TenantId":"{{Tenant}}","NombreUsuario":"ana.rojas","Pin":"9999"}""", "ADMIN.CREDENCIALES_INVALIDAS");
        var ingreso = await p.Exito($$"""AutenticarUsuario {"TenantId":"{{Tenant}}","NombreUsuario":"ana.rojas","Pin":"1234"}""");
        Assert.Equal(propietario.GetProperty("UsuarioId").GetString(), ingreso.GetProperty("UsuarioId").GetString());
        Assert.Equal(1, (await p.Exito("ListarUsuarios")).GetArrayLength());
    }
}
