using ByteAether.Ulid;

namespace Evdero.Facturacion.Domain.Repositorios;

/// <summary>Una fila del historial de comprobantes.</summary>
public sealed record ComprobanteResumenDto(
    Ulid Id,
    string ClaveNumerica,
    string NumeroConsecutivo,
    TipoDocumentoFiscal TipoComprobante,
    string ReceptorNombre,
    Ulid? CuentaId,
    DateTimeOffset CreadoEn,
    decimal TotalComprobante,
    EstadoComprobante Estado);

/// <summary>Filtros del historial de comprobantes.</summary>
public sealed record FiltroListadoComprobantes(
    DateOnly? Desde = null,
    DateOnly? Hasta = null,
    MedioPagoFacturacion? MedioPago = null,
    string? Texto = null,
    int Limite = 100);

/// <summary>Lo que las notas de crédito y débito ya corrigieron de un comprobante.</summary>
public sealed record AjustesDeComprobante(decimal TotalNotasCredito, decimal TotalNotasDebito, bool HayNotaCreditoNoAceptada);

/// <summary>Una terminal fiscal del tenant.</summary>
public sealed record TerminalDelTenantDto(Ulid TerminalId, string Nombre, string? NombreEquipo);
