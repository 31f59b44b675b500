namespace Evdero.Suscripciones.Application.Puertos;

using ByteAether.Ulid;
using Evdero.SharedKernel;

/// <summary>
/// Puerto hacia el host de suscripciones para vincular la identidad central.
/// </summary>
public interface IProveedorCuentaCentral
{
    /// <summary>
    /// Envía la credencial verificada al host de suscripciones y obtiene la respuesta del vínculo.
    /// </summary>
    /// <param name="tipoIdentidad">Tipo de identidad presentada.</param>
    /// <param name="credencial">
    /// Para OAuth, el identificador de cuenta Google del sub verificado; para correo, el código validado
    /// por el proveedor central.
    /// </param>
    /// <param name="tenantIdLocal">ULID del tenant local.</param>
    /// <param name="ct">Token de cancelación.</param>
    /// <returns>La respuesta del host; un fallo ante red, HTTP, protocolo o envoltura.</returns>
    Task<Result<RespuestaVinculacionCentral>> VincularAsync(
        TipoIdentidadExterna tipoIdentidad,
        string credencial,
        Ulid tenantIdLocal,
        CancellationToken ct);
}
