namespace Evdero.Facturacion.Domain;

/// <summary>
/// Códigos oficiales de la tarifa de IVA. El código define la tarifa: no es lo mismo
/// una tarifa 0 con crédito que una exenta, y no es lo mismo el 4 transitorio del 8.
/// </summary>
public enum CodigoTarifaIva
{
    /// <summary>
    /// No member uses 7; TarifaCeroConCredito, TransitorioCero and Exento stay separate codes and
    /// must not be merged.
    /// </summary>
    TarifaCeroConCredito = 1,
    TarifaReducida1 = 2,
    TarifaReducida2 = 3,
    TarifaReducida4 = 4,
    TransitorioCero = 5,
    TransitorioCuatro = 6,
    TarifaGeneral = 8,
    TarifaReducida05 = 9,
    Exento = 10,
    NoSujeto = 11,
}
