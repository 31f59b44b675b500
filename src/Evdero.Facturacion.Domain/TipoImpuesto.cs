namespace Evdero.Facturacion.Domain;

/// <summary>
/// Naturaleza de un impuesto de una línea: se cobra (Gravado), va exento o no sujeto.
/// Exento y no sujeto no son lo mismo.
/// </summary>
public enum TipoImpuesto
{
    Gravado = 1,
    Exento = 2,
    NoSujeto = 3,
}
