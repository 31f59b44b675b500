/*
 * End-to-end tests for linking an install to a central account, with the program host running
 * against in-process stub servers. ProgramaConCuentaCentral writes a cuentacentral.json pointing
 * at the stubs' base address into a new temporary folder, then starts the program there; tests can
 * pass an optional callback to replace services. Each command is sent as text followed by a JSON
 * body. Exito and Falla check the outcome, and Falla also checks the error code.
 */
using System.Text;
using Evdero.SharedKernel;
using Evdero.Suscripciones.Application.Puertos;
using Microsoft.Extensions.DependencyInjection;

namespace Evdero.Tests;

public sealed class SuscripcionesTests
{
    private const string Correo = "duena@soda.cr";

    private static async Task<ProgramaDePrueba> ProgramaConCuentaCentral(ServidoresDePrueba servidores, Action<IServiceCollection>? ajustar = null)
    {
        var carpeta = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), $"evdero-prueba-{Guid.NewGuid():N}")).FullName;
        File.WriteAllText(Path.Combine(carpeta, "cuentacentral.json"), $$"""{"Url":"{{servidores.Url}}"}""");
        return await ProgramaDePrueba.IniciarAsync(carpeta, ajustar);
    }

    [Fact]
    public async Task Vincular_por_correo_guarda_la_cuenta_con_la_licencia_inactiva_y_el_propietario_nace_en_su_tenant()
    {
        await using var servidores = await ServidoresDePrueba.IniciarAsync();
        await using var programa = await ProgramaConCuentaCentral(servidores);
        var candidato = Ulid.New();

        await programa.Exito($$"""SolicitarCodigoVerificacion {"Correo":"{{Correo}}"}""");
        // The verification stub writes each requested code to codigos/<correo>.txt under its
        // folder, and the test reads the code from there.
        var codigo = File.ReadAllText(Path.Combine(servidores.Carpeta, "codigos", $"{Correo}.txt"));
        // Prefixing the code with x makes it wrong on purpose.
        await programa.Falla($$"""VerificarIdentidadPorCorreo {"Correo":"{{Correo}}","Codigo":"x{{codigo}}","TenantIdCandidato":"{{candidato}}"}""", "SUSCRIPCIONES.CODIGO_INVALIDO");

        await programa.Exito($$"""SolicitarCodigoVerificacion {"Correo":"{{Correo}}"}""");
        // The file is read again so this attempt uses the code from the second request.
        codigo = File.ReadAllText(Path.Combine(servidores.Carpeta, "codigos", $"{Correo}.txt"));
        var identidad = await programa.Exito($$"""VerificarIdentidadPorCorreo {"Correo":"{{Correo}}","Codigo":"{{codigo}}","TenantIdCandidato":"{{candidato}}"}""");
        var tenant = identidad.GetProperty("TenantId").GetString();
        // On this first verification, the candidate id becomes the tenant id.
        Assert.Equal(candidato.ToString(), tenant);

        await programa.Exito($"PersistirCuentaVinculada {{\"Identidad\":{identidad.GetRawText()}}}");
        var cuenta = await programa.Exito($$"""ObtenerCuentaVinculada {"TenantId":"{{tenant}}"}""");
        Assert.Equal(Correo, cuenta.GetProperty("Correo").GetString());
        Assert.False(cuenta.GetProperty("LicenciaActiva").GetBoolean());

        // Unlinking is refused until an owner exists for the tenant. Once the owner is created,
        // unlinking succeeds, and a second attempt finds no linked account.
        await programa.Falla($$"""DesvincularCuenta {"TenantId":"{{tenant}}"}""", "SUSCRIPCIONES.SIN_SESION");
        await programa.Exito($$"""CrearPrimerPropietario {"TenantId":"{{tenant}}","Correo":"{{Correo}}","NombreCompleto":"Ana Mora","Pin":"4829"}""");
        await programa.Exito($$"""DesvincularCuenta {"TenantId":"{{tenant}}"}""");
        // Enviar returns the raw reply, so a missing Valor means no account is stored anymore.
        Assert.False((await programa.Enviar($$"""ObtenerCuentaVinculada {"TenantId":"{{tenant}}"}""")).TryGetProperty("Valor", out _));
        await programa.Falla($$"""DesvincularCuenta {"TenantId":"{{tenant}}"}""", "SUSCRIPCIONES.SIN_CUENTA_VINCULADA");
    }

    [Fact]
    public async Task Google_sin_oauth_json_no_esta_configurado_y_con_identidad_vincula_siempre_al_mismo_tenant()
    {
        await using var servidores = await ServidoresDePrueba.IniciarAsync();
        // This program exists only inside the using statement and is disposed before the second
        // one starts. Both programs use the same stubs.
        await using (var sinOauth = await ProgramaConCuentaCentral(servidores))
            await sinOauth.Falla($$"""VerificarIdentidadGoogle {"TenantIdCandidato":"{{Ulid.New()}}"}""", "SUSCRIPCIONES.OAUTH_NO_CONFIGURADO");

        await using var programa = await ProgramaConCuentaCentral(servidores,
            s => s.AddScoped<IProveedorAutenticacionGoogle, GoogleDePrueba>());
        var primero = await programa.Exito($$"""VerificarIdentidadGoogle {"TenantIdCandidato":"{{Ulid.New()}}"}""");
        var segundo = await programa.Exito($$"""VerificarIdentidadGoogle {"TenantIdCandidato":"{{Ulid.New()}}"}""");

        // Each call sends a different candidate, yet the same Google identity maps to a single
        // tenant.
        Assert.Equal(primero.GetProperty("TenantId").GetString(), segundo.GetProperty("TenantId").GetString());
        Assert.Equal("108241", primero.GetProperty("IdGoogle").GetString());
        await programa.Exito($"PersistirCuentaVinculada {{\"Identidad\":{primero.GetRawText()}}}");
    }

    /// <summary>Google no esta aqui: una identidad fija con un id_token de la forma que Google entrega.</summary>
    private sealed class GoogleDePrueba : IProveedorAutenticacionGoogle
    {
        public Task<Result<IdentidadGoogle>> AutenticarAsync(CancellationToken ct)
        {
            // This is URL-safe base64 with the padding removed, the encoding used for each
            // id_token segment.
            static string B64(string s) => Convert.ToBase64String(Encoding.UTF8.GetBytes(s)).TrimEnd('=').Replace('+', '-').Replace('/', '_');
            // The token has three segments: a header, a payload holding subject 108241 and the
            // email, and a literal third segment.
            var idToken = $"{B64("{\"alg\":\"RS256\"}")}.{B64("{\"sub\":\"108241\",\"email\":\"duena@gmail.com\"}")}.firma";
            return Task.FromResult(Result.Exitoso(new IdentidadGoogle("duena@gmail.com", "Ana Mora", "108241", idToken)));
        }
    }
}
