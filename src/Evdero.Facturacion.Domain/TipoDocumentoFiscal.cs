namespace Evdero.Facturacion.Domain;

/// <summary>
/// Tipo de comprobante electrónico de Hacienda. Los valores son el código oficial
/// del documento.
/// </summary>
public enum TipoDocumentoFiscal
{
    /// <summary>
    /// Only codes 1–4 share meaning with TipoDocumentoReferencia, so map through
    /// DesdeTipoComprobante instead of casting.
    /// </summary>
    Factura = 1,
    NotaDebito = 2,
    NotaCredito = 3,
    Tiquete = 4,
    ConfirmacionAceptacion = 5,
    ConfirmacionAceptacionParcial = 6,
    ConfirmacionRechazo = 7,
    FacturaCompra = 8,
    FacturaExportacion = 9,
    ReciboElectronicoPago = 10
}
