namespace Evdero.Facturacion.Domain;

/// <summary>
/// Estado de una llave criptográfica en el módulo: activa o reemplazada.
/// Valores estables en BD.
/// </summary>
public enum EstadoLlaveCriptografica
{
    /// <summary>
    /// These numbers are persisted, and zero is not a valid state.
    /// </summary>
    Activa = 1,
    Reemplazada = 2
}
