/*
 * Port that looks up tax data for an identification number within a tenant.
 */
using ByteAether.Ulid;
using Evdero.SharedKernel.Configuracion;

namespace Evdero.SharedKernel.Puertos;

public interface IConsultaSituacionTributaria
{
    Task<Result<DatosTributarios>> ConsultarAsync(Ulid tenantId, string numeroIdentificacion, CancellationToken ct);
}
