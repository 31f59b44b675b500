using ByteAether.Ulid;

namespace Evdero.Notificaciones.Application.Puertos;

/// <summary>
/// Puerto que obtiene el token de acceso de un tenant para el envío de correo.
/// </summary>
public interface IProveedorTokenTenant
{
    /// <summary>
    /// Returns a bare string, so failures cannot be reported through a Result.
    /// </summary>
    Task<string> ObtenerAsync(Ulid tenantId, CancellationToken ct);
}
