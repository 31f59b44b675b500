using ByteAether.Ulid;
using Evdero.SharedKernel;

namespace Evdero.Caja.Application.Puertos;

/// <summary>
/// Valida un aval de usuario con permiso especial. Implementado por el
/// Identity orchestrator.
/// </summary>
public interface IAutorizadorSupervisor
{
    /// <summary>
    /// Valida las credenciales del supervisor y que tenga el permiso indicado.
    /// </summary>
    Task<Result<Ulid>> AutorizarAsync(
        Ulid tenantId,
        string nombreUsuario,
        string pin,
        string codigoPermiso,
        CancellationToken ct);
}
