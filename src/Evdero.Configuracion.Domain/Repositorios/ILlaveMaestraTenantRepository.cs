/*
 * Declares async access to LlaveMaestraTenant records looked up by tenant Ulid; unlike the other
 * repositories here, saving returns a bool.
 */
using System.Threading;
using System.Threading.Tasks;
using ByteAether.Ulid;

namespace Evdero.Configuracion.Domain.Repositorios;

public interface ILlaveMaestraTenantRepository
{
    Task<LlaveMaestraTenant> ObtenerAsync(Ulid tenantId, CancellationToken ct);

    Task AgregarAsync(LlaveMaestraTenant llave, CancellationToken ct);

    Task<bool> GuardarCambiosAsync(CancellationToken ct);
}
