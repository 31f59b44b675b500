namespace Evdero.Suscripciones.Application.Puertos;

using Evdero.SharedKernel;

/// <summary>
/// Puerto hacia el proveedor central que envía el código de verificación por correo.
/// </summary>
public interface IProveedorVerificacionCorreo
{
    /// <summary>
    /// Solicita el código de verificación para una dirección de correo.
    /// </summary>
    /// <param name="correo">Dirección de correo del operador.</param>
    /// <param name="ct">Token de cancelación.</param>
    /// <returns>Resultado de la solicitud.</returns>
    Task<Result> SolicitarCodigoAsync(string correo, CancellationToken ct);

    /// <summary>
    /// Verifica el código recibido contra el proveedor central.
    /// </summary>
    /// <param name="correo">Dirección de correo a confirmar.</param>
    /// <param name="codigo">Código de verificación ingresado.</param>
    /// <param name="ct">Token de cancelación.</param>
    /// <returns>Resultado de la verificación.</returns>
    Task<Result<string>> VerificarCodigoAsync(string correo, string codigo, CancellationToken ct);
}

/// <summary>
/// Tipos de identidad externa que el host de suscripciones acepta.
/// </summary>
public enum TipoIdentidadExterna
{
    /// <summary>Identidad obtenida por OAuth de Google.</summary>
    Google,

    /// <summary>Identidad obtenida por correo y código de verificación.</summary>
    Correo,
}
