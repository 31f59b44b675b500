/*
 * Declares only two async operations for RegistroCambioConfiguracion records, adding one and
 * saving, with no way to read them back.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Evdero.Configuracion.Domain.Repositorios;

public interface IRegistroCambioRepository
{
    Task AgregarAsync(RegistroCambioConfiguracion registro, CancellationToken ct);

    Task GuardarCambiosAsync(CancellationToken ct);
}
