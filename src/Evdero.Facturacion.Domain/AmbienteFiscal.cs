namespace Evdero.Facturacion.Domain;

/// <summary>
/// Ambiente del Ministerio de Hacienda contra el que se transmite:
/// pruebas (sandbox) o producción.
/// </summary>
public enum AmbienteFiscal
{
    /// <summary>
    /// Values start at 1, so a default zero matches neither environment.
    /// </summary>
    Pruebas = 1,
    Produccion = 2
}
