using ByteAether.Ulid;

namespace Evdero.Inventario.Domain.Repositorios;

/// <summary>
/// Repositorio del agregado <see cref="CategoriaProducto"/>: lectura por id, existencia de nombre,
/// listado, vecino por orden y persistencia explícita de cambios (alta/baja/guardado).
/// </summary>
public interface ICategoriaProductoRepository
{
    /// <summary>
    /// Every lookup takes tenantId, so results are scoped to a single tenant.
    /// </summary>
    Task<CategoriaProducto?> ObtenerPorIdAsync(Ulid tenantId, Ulid categoriaId, CancellationToken ct);

    /// <summary>
    /// Returns true when the tenant already has a category with this name.
    /// </summary>
    Task<bool> ExisteNombreAsync(Ulid tenantId, string nombre, CancellationToken ct);

    Task<IReadOnlyList<CategoriaProducto>> ListarAsync(Ulid tenantId, CancellationToken ct);

    /// <summary>
    /// Devuelve la categoría que ocupa el orden inmediatamente superior (<paramref name="haciaArriba"/>
    /// en <c>true</c>) o inferior (<c>false</c>) a <paramref name="ordenActual"/>, dentro del mismo
    /// tenant; <see langword="null"/> si no existe.
    /// </summary>
    Task<CategoriaProducto?> ObtenerVecinoAsync(Ulid tenantId, int ordenActual, bool haciaArriba, CancellationToken ct);

    Task AgregarAsync(CategoriaProducto categoria, CancellationToken ct);

    Task EliminarAsync(CategoriaProducto categoria, CancellationToken ct);

    /// <summary>
    /// Persists the changes registered through AgregarAsync and EliminarAsync as one explicit step.
    /// </summary>
    Task GuardarCambiosAsync(CancellationToken ct);
}
