using Evdero.SharedKernel;

namespace Evdero.PuntoDeVenta.Application.Puertos;

/// <summary>Puerto hacia la terminal fiscal (Facturación): su impresora de tiquetes y los datos del emisor.</summary>
public interface IProveedorConfiguracionImpresora
{
    /// <summary>
    /// Keyed by tenant, branch and terminal together; one result carries both the printer
    /// connection and the issuer data for the ticket header.
    /// </summary>
    Task<Result<ConfiguracionImpresoraDto>> ObtenerAsync(Ulid tenantId, Ulid sucursalId, Ulid terminalId, CancellationToken ct);
}

/// <summary>
/// Impresora de una terminal: <c>TipoConexion</c> es "Usb", "Red" o "ImpresoraWindows", con los datos de esa conexión.
/// </summary>
public sealed record ConfiguracionImpresoraDto(
    string TipoConexion,
    string? PuertoUsb,
    string? DireccionIp,
    int PuertoRed,
    string? NombreImpresoraWindows,
    int ColumnasPapel,
    string EmisorNombre,
    string EmisorCedula,
    string? EmisorDireccion,
    string? EmisorTelefono);
