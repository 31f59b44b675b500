using System.Text.Json;
using Evdero.Suscripciones.Application.Puertos;
using Evdero.Suscripciones.Infrastructure.ServiciosExternos;
using Google.Apis.Auth.OAuth2;
using Microsoft.Extensions.DependencyInjection;

namespace Evdero.Adaptadores;

/// <summary>
/// Los proveedores de afuera de Suscripciones segun lo que tenga la carpeta de datos: <c>oauth.json</c> (las
/// credenciales de Google de la instalacion) y <c>cuentacentral.json</c> (<c>{"Url":"..."}</c>, la direccion de la
/// Cuenta Central). Sin el archivo, el proveedor "sin configurar" que responde el error que lo pide.
/// </summary>
public static class ProveedoresSuscripciones
{
    private sealed record ArchivoCuentaCentral(string Url);

    public static void Registrar(IServiceCollection servicios)
    {
        servicios.AddScoped<IProveedorAutenticacionGoogle>(sp =>
        {
            var ruta = Path.Combine(sp.GetRequiredService<CarpetaDatos>().Ruta, "oauth.json");
            return File.Exists(ruta)
                ? new ProveedorAutenticacionGoogle(GoogleClientSecrets.FromFile(ruta).Secrets)
                : new ProveedorAutenticacionGoogleSinConfigurar();
        });
        servicios.AddScoped<IProveedorCuentaCentral>(sp =>
            ClienteCuentaCentral(sp) is { } http ? new ProveedorCuentaCentralHttp(http) : new ProveedorCuentaCentralSinConfigurar());
        servicios.AddScoped<IProveedorVerificacionCorreo>(sp =>
            ClienteCuentaCentral(sp) is { } http ? new ProveedorVerificacionCorreoHttp(http) : new ProveedorVerificacionCorreoSinConfigurar());
    }

    /// <summary>Un cliente HTTP con la direccion de <c>cuentacentral.json</c>, o <c>null</c> si el archivo no esta.</summary>
    internal static HttpClient? ClienteCuentaCentral(IServiceProvider sp)
    {
        var ruta = Path.Combine(sp.GetRequiredService<CarpetaDatos>().Ruta, "cuentacentral.json");
        if (!File.Exists(ruta))
            return null;
        var archivo = JsonSerializer.Deserialize<ArchivoCuentaCentral>(File.ReadAllText(ruta), Despachador.Json)!;
        return new HttpClient { BaseAddress = new Uri(archivo.Url) };
    }
}
