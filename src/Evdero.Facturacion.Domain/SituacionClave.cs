namespace Evdero.Facturacion.Domain;

/// <summary>
/// Situación con la que se genera la clave del comprobante.
/// Normal en operación habitual; Contingencia y SinInternet sólo cuando el emisor se queda sin
/// conexión a Hacienda.
/// </summary>
public enum SituacionClave
{
    /// <summary>
    /// Zero is undefined, so a default value is neither Normal nor a contingency.
    /// </summary>
    Normal = 1,
    Contingencia = 2,
    SinInternet = 3,
}
