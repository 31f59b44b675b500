/*
 * Exercises the customer commands of a freshly started test program through text commands, each
 * run either with Exito, whose JSON result is read back, or with Falla, given the error code the
 * command must end in. ProgramaConPropietario starts a program and creates a first owner under a
 * new tenant id, and that owner's session carries the later commands until CerrarSesion. One test
 * covers creation, duplicates, updates, exemptions and logout. The other points the tax-status
 * lookup at a local server and checks the found, unknown and unreachable cases.
 */
using System.Text.Json;

namespace Evdero.Tests;

public sealed class CrmTests
{
    private const string Cliente = """{"Identificacion":{"Tipo":"Juridica","Numero":"3101123456"},"NombreLegal":"Soda La Esquina S.A.","NombreComercial":"La Esquina","Telefono":"22223333","CorreoElectronico":"compras@esquina.cr","Ubicacion":{"Provincia":1,"Canton":1,"Distrito":1,"Barrio":"Carmen"},"Notas":null}""";

    private static async Task<(ProgramaDePrueba Programa, string Tenant)> ProgramaConPropietario()
    {
        var programa = await ProgramaDePrueba.IniciarAsync();
        // A new tenant id on each call, returned so that callers can pass it to tenant-scoped
        // commands such as EstablecerValorDelSistema.
        var tenant = Ulid.New().ToString();
        await programa.Exito($$"""CrearPrimerPropietario {"TenantId":"{{tenant}}","Correo":"ana@soda.cr","NombreCompleto":"Ana Mora","Pin":"1234"}""");
        return (programa, tenant);
    }

    [Fact]
    public async Task Un_cliente_se_crea_una_vez_por_identificacion_se_actualiza_y_recibe_su_exoneracion()
    {
        var (programa, _) = await ProgramaConPropietario();
        await using var _p = programa;

        var id = (await programa.Exito($"CrearCliente {Cliente}")).GetString();
        // The same JSON sent a second time fails on its identification number, so a customer can
        // exist only once per identification.
        await programa.Falla($"CrearCliente {Cliente}", "CRM.IDENTIFICACION_DUPLICADA");
        // An identification with a type but no number, and no identification at all on the next
        // line, both fail the same check.
        await programa.Falla("""CrearCliente {"Identificacion":{"Tipo":"Fisica"},"NombreLegal":"Ana"}""", "CRM.IDENTIFICACION_INVALIDA");
        await programa.Falla("""CrearCliente {"NombreLegal":"Sin identificacion"}""", "CRM.IDENTIFICACION_INVALIDA");

        await programa.Exito($$"""ActualizarCliente {"ClienteId":"{{id}}","NombreLegal":"Soda La Esquina Sociedad Anonima","NombreComercial":null,"Telefono":"88889999","CorreoElectronico":null,"Ubicacion":null,"Notas":"Paga a 30 dias"}""");
        // A legal name made only of whitespace counts as invalid.
        await programa.Falla($$"""ActualizarCliente {"ClienteId":"{{id}}","NombreLegal":" ","Ubicacion":null}""", "CRM.NOMBRE_INVALIDO");
        // An exemption marked as held needs its authorization number; the next call adds it and an
        // expiry date, and it passes.
        await programa.Falla($$"""ActualizarExoneracionCliente {"ClienteId":"{{id}}","TieneExoneracion":true,"TipoExoneracion":"04","NumeroAutorizacionExoneracion":null,"PorcentajeExoneracion":13}""", "CRM.EXONERACION_INCOMPLETA");
        await programa.Exito($$"""ActualizarExoneracionCliente {"ClienteId":"{{id}}","TieneExoneracion":true,"TipoExoneracion":"04","NumeroAutorizacionExoneracion":"AL-00012345-24","PorcentajeExoneracion":13,"FechaVencimientoExoneracion":"2027-12-31"}""");
        await programa.Falla($$"""ActualizarExoneracionCliente {"ClienteId":"{{Ulid.New()}}","TieneExoneracion":false}""", "CRM.CLIENTE_NO_ENCONTRADO");

        // After logout the duplicate customer JSON gets SIN_SESION rather than the duplicate
        // error, so the session check comes first.
        await programa.Exito("CerrarSesion {}");
        await programa.Falla($"CrearCliente {Cliente}", "CRM.SIN_SESION");
    }

    [Fact]
    public async Task La_situacion_tributaria_se_consulta_en_Hacienda_encontrada_no_encontrada_y_sin_servicio()
    {
        await using var servidores = await ServidoresDePrueba.IniciarAsync();
        var (programa, tenant) = await ProgramaConPropietario();
        await using var _p = programa;
        // Sets the lookup URL as a tenant-scoped system value; JsonSerializer builds the command
        // body so the URL is quoted as a JSON string.
        await programa.Exito($"EstablecerValorDelSistema {JsonSerializer.Serialize(new { TenantId = tenant, Clave = "CRM.URL_CONSULTA_SITUACION_TRIBUTARIA", ValorSerializado = $"{servidores.Url}/fe/ae" })}");

        var datos = await programa.Exito("""ConsultarSituacionTributaria {"NumeroIdentificacion":"3101123456"}""");
        Assert.Equal("SODA LA ESQUINA SOCIEDAD ANONIMA", datos.GetProperty("Nombre").GetString());
        Assert.Equal("561001", datos.GetProperty("Actividades")[0].GetProperty("Codigo").GetString());
        await programa.Falla("""ConsultarSituacionTributaria {"NumeroIdentificacion":"109990999"}""", "CRM.CONTRIBUYENTE_NO_ENCONTRADO");

        // Stopping the local server mid-test turns the lookup that succeeded above into a
        // service-unavailable error.
        await servidores.DisposeAsync();
        await programa.Falla("""ConsultarSituacionTributaria {"NumeroIdentificacion":"3101123456"}""", "CRM.HACIENDA_NO_DISPONIBLE");
    }
}
