using Evdero.SharedKernel;

namespace Evdero.PuntoDeVenta.Application.Features.ReabrirCuenta;

/// <summary>
/// Only the Id comes from the caller. Branch, cash register and operator come from authorization.
/// </summary>
public sealed record ReabrirCuentaCommand(Ulid CuentaId);

/// <summary>Una cuenta cobrada se reabrió: sus pagos quedaron anulados; el consecutivo queda quemado.</summary>
public sealed record CuentaReabiertaEvento(
    Ulid TenantId,
    Ulid SucursalId,
    Ulid CuentaId,
    Ulid TurnoAnteriorId,
    long? ConsecutivoInterno,
    Dinero TotalAnulado,
    Ulid UsuarioId,
    DateTimeOffset OcurrioEn) : IEventoDominio;
