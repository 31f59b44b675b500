using Evdero.Facturacion.Application.Puertos;
using Evdero.Facturacion.Infrastructure.ServiciosExternos;
using Microsoft.Extensions.DependencyInjection;

namespace Evdero.Facturacion.Infrastructure;

/// <summary>
/// Lo que la composicion no resuelve sola: el autenticador de ATV guarda su token en memoria (uno por programa) y
/// el proveedor fiscal recibe su <see cref="HttpClient"/>.
/// </summary>
public static class RegistroFacturacion
{
    /// <summary>
    /// One client for the whole process, shared by the singleton authenticator and every scoped
    /// provider.
    /// </summary>
    private static readonly HttpClient Http = new();

    public static void Registrar(IServiceCollection servicios)
    {
        // Singleton so the cached ATV token survives across requests.
        servicios.AddSingleton(sp => new AutenticadorFiscal(Http, sp.GetRequiredService<TimeProvider>()));
        // ActivatorUtilities resolves the other constructor arguments from the container, and Http
        // is passed explicitly.
        servicios.AddScoped<IProveedorFiscal>(sp => ActivatorUtilities.CreateInstance<ProveedorFiscalCostaRica>(sp, Http));
    }
}
