/*
 * Declares async access to PlantillaPais records by country code: fetching one as of a given
 * DateTimeOffset, checking whether a code and version pair exists, and adding and saving, all
 * cancellable.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Evdero.Configuracion.Domain.Repositorios;

public interface IPlantillaPaisRepository
{
    Task<PlantillaPais> ObtenerVigenteAsync(string codigoPais, DateTimeOffset fecha, CancellationToken ct);

    Task<bool> ExisteAsync(string codigoPais, string version, CancellationToken ct);

    Task AgregarAsync(PlantillaPais plantilla, CancellationToken ct);

    Task GuardarCambiosAsync(CancellationToken ct);
}
