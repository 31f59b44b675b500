/*
 * Active-session flag plus nullable UsuarioId, TenantId, SucursalId and CajaId.
 */
using ByteAether.Ulid;

namespace Evdero.SharedKernel.Sesion;

public interface IContextoSesion
{
    bool HaySesionActiva { get; }
    Ulid? UsuarioId { get; }
    Ulid? TenantId { get; }
    Ulid? SucursalId { get; }
    Ulid? CajaId { get; }
}
