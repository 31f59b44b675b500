using ByteAether.Ulid;

namespace Evdero.Caja.Application.Puertos;

/// <summary>
/// Verifica permisos funcionales antes de ejecutar casos de uso de Caja.
/// El orchestrator cablea la implementación del Identity orchestrator.
/// </summary>
public interface IVerificadorPermisos
{
    /// <summary>
    /// Each call checks one permission code. A false result means the use case must not run.
    /// </summary>
    Task<bool> TienePermisoAsync(
        Ulid usuarioId,
        string codigoPermiso,
        CancellationToken ct);
}
