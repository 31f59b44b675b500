/*
 * Formats the enum's integer value as two digits, so 4 becomes "04".
 */
using System.Globalization;

namespace Evdero.Facturacion.Domain;

public static class TipoDocumentoFiscalExtensiones
{
    public static string ACodigoFiscal(this TipoDocumentoFiscal tipo)
        => ((int)tipo).ToString("D2", CultureInfo.InvariantCulture);
}
