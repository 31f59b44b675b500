namespace Evdero.Facturacion.Domain;

/// <summary>
/// Ciclo de vida de un comprobante electrónico. Los valores son estables en BD:
/// añadir estados nuevos al final, nunca reordenar ni reutilizar un número.
/// </summary>
public enum EstadoComprobante
{
    /// <summary>
    /// The numbers are persisted, so a new state must take 9 or higher.
    /// </summary>
    Generado = 1,
    Firmado = 2,
    EnCola = 3,
    Transmitiendo = 4,
    Aceptado = 5,
    RechazadoPorHacienda = 6,
    Contingencia = 7,
    Error = 8
}
