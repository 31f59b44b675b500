namespace Evdero.Facturacion.Domain;

/// <summary>El documento que corrige una nota de crédito o débito (Numero: su clave numérica).</summary>
public sealed record InformacionReferencia(
    TipoDocumentoReferencia TipoDocIR,
    string? TipoDocRefOtro,
    string Numero,
    DateTimeOffset FechaEmisionIR,
    CodigoReferencia Codigo,
    string? CodigoReferenciaOtro,
    string Razon);
