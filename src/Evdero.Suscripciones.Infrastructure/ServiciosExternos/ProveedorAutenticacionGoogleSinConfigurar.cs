/*
 * Stands in for Google sign-in when the installation has no OAuth credentials. Every call fails at
 * once with OAUTH_NO_CONFIGURADO and no browser is opened.
 */
using Evdero.Suscripciones.Application.Puertos;
using Evdero.SharedKernel;

namespace Evdero.Suscripciones.Infrastructure.ServiciosExternos;

// Degradación controlada cuando no hay credenciales OAuth configuradas en la instalación.
public sealed class ProveedorAutenticacionGoogleSinConfigurar : IProveedorAutenticacionGoogle
{
    public Task<Result<IdentidadGoogle>> AutenticarAsync(CancellationToken ct) =>
        Task.FromResult(Result.Fallido<IdentidadGoogle>(
            "SUSCRIPCIONES.OAUTH_NO_CONFIGURADO",
            "Falta configurar las credenciales de Google (oauth.json) en esta instalación."));
}
