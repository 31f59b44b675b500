using Evdero.Notificaciones.Application.Puertos;
using Evdero.Suscripciones.Domain.Repositorios;

namespace Evdero.Adaptadores;

/// <summary>
/// El token con que el relay de correo reconoce a la terminal: el token de sincronizacion de la cuenta vinculada del
/// tenant (Suscripciones). Vacio si el tenant no esta vinculado.
/// </summary>
public sealed class ProveedorTokenTenantSuscripciones(ICuentaVinculadaRepository cuentas) : IProveedorTokenTenant
{
    public async Task<string> ObtenerAsync(Ulid tenantId, CancellationToken ct) =>
        (await cuentas.ObtenerPorTenantAsync(tenantId, ct))?.TokenSincronizacion ?? string.Empty;
}
