/*
 * Port that asynchronously answers whether a user holds a permission code.
 */
using Ulid = ByteAether.Ulid.Ulid;

namespace Evdero.Crm.Application.Puertos;

public interface IVerificadorPermisos
{
    Task<bool> TienePermisoAsync(Ulid usuarioId, string codigoPermiso, CancellationToken ct);
}
