namespace Evdero.Facturacion.Domain;

/// <summary>
/// Motivo por el que un comprobante hace referencia a un documento emitido antes.
/// </summary>
public enum CodigoReferencia
{
    /// <summary>
    /// No member uses 3, the codes jump from 16 to 99, and a default zero is not a member either.
    /// </summary>
    AnulaDocumento = 1,
    CorrigeMonto = 2,
    ReferenciaOtroDocumento = 4,
    SustituyeComprobanteProvisional = 5,
    DevolucionMercancia = 6,
    SustituyeComprobanteElectronico = 7,
    FacturaEndosada = 8,
    NotaCreditoFinanciera = 9,
    NotaDebitoFinanciera = 10,
    ProveedorNoDomiciliado = 11,
    CreditoPorExoneracionPosterior = 12,
    AnulaPorErrorMaterial = 13,
    CorrigeMontoPorErrorMaterial = 14,
    SustituyePorErrorMaterial = 15,
    SustituyeComprobanteRechazado = 16,
    Otros = 99,
}
