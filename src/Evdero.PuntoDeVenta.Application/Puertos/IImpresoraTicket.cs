using Evdero.SharedKernel;

namespace Evdero.PuntoDeVenta.Application.Puertos;

/// <summary>Impresora térmica de tiquetes: recibe los bytes ESC/POS de un trabajo.</summary>
public interface IImpresoraTicket
{
    /// <summary>
    /// Receives the finished ESC/POS byte stream. A print failure comes back as a Result.
    /// </summary>
    Task<Result> ImprimirAsync(byte[] comandos, CancellationToken ct);
}
