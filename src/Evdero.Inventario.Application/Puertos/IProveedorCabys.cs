using Evdero.SharedKernel;

namespace Evdero.Inventario.Application.Puertos;

/// <summary>
/// Consulta el catálogo CABYS de Hacienda.
/// </summary>
public interface IProveedorCabys
{
    /// <summary>
    /// The Result carries either the list of catalog matches or a failure.
    /// </summary>
    Task<Result<IReadOnlyList<ResultadoCabys>>> BuscarAsync(string termino, CancellationToken ct);
}
