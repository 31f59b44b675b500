namespace Evdero.Facturacion.Domain;

/// <summary>
/// Qué es en realidad un producto del catálogo: una mercancía o un servicio.
/// </summary>
public enum TipoBienServicio
{
    /// <summary>
    /// Mercancia is zero, so an unset field defaults to a good.
    /// </summary>
    Mercancia = 0,
    Servicio = 1
}
