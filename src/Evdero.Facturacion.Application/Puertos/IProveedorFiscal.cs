using Evdero.SharedKernel;

namespace Evdero.Facturacion.Application.Puertos;

/// <summary>Proveedor fiscal (Hacienda ATV): recepción de comprobantes firmados y consulta de su estado.</summary>
public interface IProveedorFiscal
{
    Task<Result<ResultadoEmision>> EmitirAsync(SolicitudEmision solicitud, CancellationToken ct);

    Task<Result<ResultadoEmision>> ConsultarEstadoAsync(ContextoFiscal contexto, string claveNumerica, CancellationToken ct);

    Task<Result<ResultadoEmision>> ProcesarMensajeReceptorAsync(SolicitudMensajeReceptor solicitud, CancellationToken ct);
}

/// <summary>Tenant y sucursal cuya configuración fiscal se usa.</summary>
public sealed record ContextoFiscal(Ulid TenantId, Ulid? SucursalId);

/// <summary>Un comprobante firmado que se transmite a Hacienda.</summary>
public sealed record SolicitudEmision(ContextoFiscal Contexto, string ClaveNumerica, ReadOnlyMemory<byte> DocumentoFirmado);

/// <summary>El mensaje de aceptación o rechazo del receptor de un comprobante.</summary>
public sealed record SolicitudMensajeReceptor(ContextoFiscal Contexto, string ClaveNumerica, ReadOnlyMemory<byte> MensajeFirmado);

/// <summary>Lo que Hacienda respondió a un envío o a una consulta.</summary>
public sealed record ResultadoEmision(
    EstadoTransmisionFiscal Estado,
    byte[]? XmlRespuesta,
    string? DetalleMensaje,
    string? UbicacionConsulta,
    int? CodigoMensaje,
    string? EstadoMensaje);

/// <summary>Estado de un comprobante en Hacienda (<c>ind-estado</c>).</summary>
public enum EstadoTransmisionFiscal
{
    Recibido = 1,
    EnProceso = 2,
    Aceptado = 3,
    Rechazado = 4,
    Error = 5
}
