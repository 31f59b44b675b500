using System.Globalization;

namespace Evdero.Inventario.Domain;

/// <summary>Equivalencia entre el código de negocio y el código fiscal oficial (<c>codigo</c> de
/// la respuesta de <c>/fe/ce/catalogotiposimpuestosadicionales</c> — dos dígitos con cero a la
/// izquierda). Mismo criterio que <see cref="CodigoTarifaIvaExtensiones"/>.</summary>
public static class CodigoImpuestoAdicionalExtensiones
{
    /// <summary>
    /// D2 pads to at least two digits, so 3 yields "03"; values of 100 or more give three digits.
    /// </summary>
    public static string ACodigoFiscal(this CodigoImpuestoAdicional codigo) =>
        ((int)codigo).ToString("D2", CultureInfo.InvariantCulture);
}
