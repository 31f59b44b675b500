using System.Globalization;

namespace Evdero.Facturacion.Domain;

/// <summary>
/// Conversiones del enum interno a la convención de códigos del XML:
/// <c>&lt;Codigo&gt;</c> espera 2 dígitos — por eso <c>1</c> se emite como <c>01</c>.
/// </summary>
public static class TipoDocumentoReferenciaExtensiones
{
    /// <summary>
    /// D2 with the invariant culture pads to two digits, so 8 becomes "08" and 99 stays "99".
    /// </summary>
    public static string ACodigoFiscal(this TipoDocumentoReferencia tipo) =>
        ((int)tipo).ToString("D2", CultureInfo.InvariantCulture);

    /// <summary>
    /// Only these four types map; any other type, including FacturaCompra or FacturaExportacion,
    /// throws instead of returning a code.
    /// </summary>
    public static TipoDocumentoReferencia DesdeTipoComprobante(TipoDocumentoFiscal tipo) =>
        tipo switch
        {
            TipoDocumentoFiscal.Factura => TipoDocumentoReferencia.FacturaElectronica,
            TipoDocumentoFiscal.Tiquete => TipoDocumentoReferencia.TiqueteElectronico,
            TipoDocumentoFiscal.NotaCredito => TipoDocumentoReferencia.NotaCreditoElectronica,
            TipoDocumentoFiscal.NotaDebito => TipoDocumentoReferencia.NotaDebitoElectronica,
            _ => throw new ArgumentOutOfRangeException(
                nameof(tipo), tipo, "Solo Factura, Tiquete y notas se pueden referenciar desde una nota.")
        };
}
