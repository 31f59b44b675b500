namespace Evdero.PuntoDeVenta.Application.Puertos;

/// <summary>Puerto hacia Caja: el turno abierto (operativo) de una caja.</summary>
public interface IProveedorTurnoCaja
{
    /// <summary>El Id del turno abierto de la caja, o null si no hay caja o no tiene turno abierto.</summary>
    Task<Ulid?> ObtenerTurnoAbiertoIdAsync(Ulid tenantId, Ulid? cajaId, CancellationToken ct);
}
