using System.Globalization;

namespace Evdero.Inventario.Domain;

/// <summary>
/// Propiedades del código de tarifa IVA que no deben vivir en el enum: de paso evita la trampa
/// de un cruce por valor numérico (el fiscal <c>codigoarancel</c> es un arancel a dos dígitos
/// con su propio catálogo, sin relación con el código de tarifa).
/// </summary>
public static class CodigoTarifaIvaExtensiones
{
    /// <summary>
    /// Código fiscal oficial de la tarifa (<c>codigo</c>/<c>codigoTarifaIVA</c> de los
    /// catálogos CE), con dos dígitos y cero a la izquierda.
    /// </summary>
    public static string ACodigoFiscal(this CodigoTarifaIva codigo) =>
        ((int)codigo).ToString("D2", CultureInfo.InvariantCulture);

    /// <summary>
    /// Tasa canónica de la tarifa legal, usada por el motor fiscal. <c>null</c> para tarifas
    /// sin tasa fija: no tienen tasa derivable.
    /// </summary>
    public static decimal? TasaCanonica(this CodigoTarifaIva codigo) => codigo switch
    {
        CodigoTarifaIva.TarifaReducida1 => 1m,
        CodigoTarifaIva.TarifaReducida05 => 0.5m,
        CodigoTarifaIva.TarifaReducida2 => 2m,
        CodigoTarifaIva.TarifaReducida4 => 4m,
        CodigoTarifaIva.TarifaGeneral => 13m,
        _ => null,
    };
}
