namespace Evdero.Facturacion.Domain;

/// <summary>
/// Traduce la regla tributaria de una tarifa al enum interno de impuesto: un código 10
/// es exento y uno 11 no sujeto; todo lo que grava (general, reducidas, transitorias,
/// cero) es <see cref="TipoImpuesto.Gravado"/>.
/// </summary>
public static class TipoImpuestoExtensiones
{
    /// <summary>
    /// Every code other than Exento and NoSujeto maps to Gravado, including enum values added
    /// later.
    /// </summary>
    public static TipoImpuesto DesdeCodigoTarifa(this CodigoTarifaIva codigo) => codigo switch
    {
        CodigoTarifaIva.Exento => TipoImpuesto.Exento,
        CodigoTarifaIva.NoSujeto => TipoImpuesto.NoSujeto,
        _ => TipoImpuesto.Gravado,
    };
}
