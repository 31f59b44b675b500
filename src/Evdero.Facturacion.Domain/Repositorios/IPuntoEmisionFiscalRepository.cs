using ByteAether.Ulid;

namespace Evdero.Facturacion.Domain.Repositorios;
/// <summary>
/// Puerto de acceso al punto de emisión fiscal + consecutivo. Evdero aporta el
/// adaptador (EF Core).
/// </summary>
public interface IPuntoEmisionFiscalRepository
{
    /// <summary>
    /// Obtiene el punto de emisión del tenant y sucursal dados. Devuelve null si no existe.
    /// </summary>
    Task<PuntoEmisionFiscal> ObtenerPorSucursalAsync(Ulid tenantId, Ulid sucursalId, CancellationToken ct);

    /// <summary>
    /// Verifica si un código de sucursal (3 dígitos) ya existe para este tenant.
    /// </summary>
    Task<bool> ExisteCodigoSucursalAsync(Ulid tenantId, string codigoSucursal, CancellationToken ct);

    /// <summary>
    /// Verifica si hay códigos de sucursal duplicados en este tenant.
    /// </summary>
    Task<bool> ExisteCodigoSucursalDuplicadoAsync(Ulid tenantId, CancellationToken ct);

    /// <summary>
    /// Verifica si el código de terminal ya existe para algún punto
    /// del tenant que NO sea la sucursal indicada.
    /// </summary>
    Task<bool> ExisteCodigoTerminalDuplicadoAsync(Ulid tenantId, Ulid sucursalId, CancellationToken ct);

    /// <summary>
    /// Cuenta los puntos de emisión registrados en el tenant (terminales fiscales).
    /// </summary>
    Task<int> ContarTerminalesDelTenantAsync(Ulid tenantId, CancellationToken ct);

    /// <summary>
    /// Lista todos los puntos de emisión del tenant como terminales.
    /// </summary>
    Task<IReadOnlyList<TerminalDelTenantDto>> ListarTerminalesDelTenantAsync(Ulid tenantId, CancellationToken ct);

    /// <summary>
    /// Agrega un punto de emisión nuevo.
    /// </summary>
    Task AgregarAsync(PuntoEmisionFiscal puntoEmisionFiscal, CancellationToken ct);

    /// <summary>
    /// Persiste los cambios al punto de emisión.
    /// </summary>
    Task GuardarCambiosAsync(CancellationToken ct);

    /// <summary>
    /// Reserva el siguiente consecutivo del punto de venta (<paramref name="terminalFiscalId"/>)
    /// para el tipo de documento dado. Devuelve el consecutivo reservado.
    /// </summary>
    Task<long> ObtenerSiguienteConsecutivoAsync(Ulid terminalFiscalId, TipoDocumentoFiscal tipo, CancellationToken ct);
}
