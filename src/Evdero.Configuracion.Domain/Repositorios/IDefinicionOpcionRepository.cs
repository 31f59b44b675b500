/*
 * Declares asynchronous access to DefinicionOpcion records: lookup by one key, by a read-only
 * collection of keys or all at once, plus adding and saving, each call taking a cancellation
 * token.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Evdero.Configuracion.Domain.Repositorios;

public interface IDefinicionOpcionRepository
{
    Task<DefinicionOpcion> ObtenerPorClaveAsync(string clave, CancellationToken ct);

    Task<IReadOnlyList<DefinicionOpcion>> ObtenerPorClavesAsync(IReadOnlyCollection<string> claves, CancellationToken ct);

    Task<IReadOnlyList<DefinicionOpcion>> ObtenerTodasAsync(CancellationToken ct);

    Task AgregarAsync(DefinicionOpcion definicion, CancellationToken ct);

    Task GuardarCambiosAsync(CancellationToken ct);
}
