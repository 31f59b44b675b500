namespace Evdero.Facturacion.Domain;

/// <summary>
/// Códigos de impuesto adicional que el comprobante puede llevar sobre un producto
/// además del IVA: impuestos específicos al consumo (licores, cigarrillos, cemento)
/// y combustibles.
/// </summary>
public enum CodigoImpuestoAdicional
{
    /// <summary>
    /// The codes skip 01 and 07–11, so casting an arbitrary numeric code can give an undefined
    /// member.
    /// </summary>
    SelectivoConsumo = 02,
    UnicoCombustibles = 03,
    EspecificoBebidasAlcoholicas = 04,
    EspecificoBebidasEnvasadasYJabones = 05,
    ProductosTabaco = 06,
    EspecificoCemento = 12,
    Otros = 99,
}
