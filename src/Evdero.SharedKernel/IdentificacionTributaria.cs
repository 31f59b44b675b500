namespace Evdero.SharedKernel;

/// <summary>
/// Identificacion de un contribuyente ante Hacienda: tipo y numero.
/// </summary>
public sealed record IdentificacionTributaria(TipoIdentificacionFiscal Tipo, string Numero);

/// <summary>
/// The code is the enum's numeric value padded to two digits: 1 gives "01", and 100 or more gives
/// three digits.
/// </summary>
public static class ExtensionesTipoIdentificacionFiscal
{
    /// <summary>Codigo de dos digitos que Hacienda usa para el tipo ("01" fisica ... "04" NITE).</summary>
    public static string ACodigoFiscal(this TipoIdentificacionFiscal tipo) => ((int)tipo).ToString("00");
}
