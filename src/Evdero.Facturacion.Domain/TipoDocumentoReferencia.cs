namespace Evdero.Facturacion.Domain;

/// <summary>
/// Tipo del documento que se referencia en un comprobante.
/// Una nota de crédito o débito siempre apunta atrás a otro documento — el que ajusta — y
/// este código es el tipo de ese documento. Sobre el XML se emiten con 2 dígitos (1 → «01»).
/// </summary>
public enum TipoDocumentoReferencia
{
    /// <summary>
    /// Codes 1–4 match TipoDocumentoFiscal numerically but later ones do not; for example,
    /// FacturaExportacion is 19 here and 9 there.
    /// </summary>
    FacturaElectronica = 1,
    NotaDebitoElectronica = 2,
    NotaCreditoElectronica = 3,
    TiqueteElectronico = 4,
    NotaDespacho = 5,
    Contrato = 6,
    Procedimiento = 7,
    ComprobanteEnContingencia = 8,
    DevolucionMercaderia = 9,
    ComprobanteRechazadoPorHacienda = 10,
    SustituyeFacturaRechazadaPorReceptor = 11,
    SustituyeFacturaExportacion = 12,
    FacturacionMesVencido = 13,
    ComprobanteRegimenEspecial = 14,
    SustituyeFacturaCompra = 15,
    ComprobanteProveedorNoDomiciliado = 16,
    NotaCreditoAFacturaCompra = 17,
    NotaDebitoAFacturaCompra = 18,
    FacturaExportacion = 19,
    ReciboElectronicoPago = 20,
    Otros = 99,
}
