using Evdero.Caja.Domain.Repositorios;
using Evdero.PuntoDeVenta.Application.Puertos;

namespace Evdero.Caja.Infrastructure.Adaptadores;

/// <summary>Para el punto de venta: el turno operativo (abierto o reabierto) de la caja de la sesión.</summary>
public sealed class TurnosParaPuntoDeVenta(ITurnoCajaRepository turnos) : IProveedorTurnoCaja
{
    /// <summary>
    /// Null when the session has no caja or that caja has no operative turno; no query runs without
    /// a caja.
    /// </summary>
    public async Task<Ulid?> ObtenerTurnoAbiertoIdAsync(Ulid tenantId, Ulid? cajaId, CancellationToken ct) =>
        cajaId is { } caja && await turnos.ObtenerOperativoPorCajaAsync(tenantId, caja, ct) is { } turno ? turno.Id : null;
}
