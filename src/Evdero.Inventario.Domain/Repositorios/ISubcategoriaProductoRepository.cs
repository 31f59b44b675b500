using ByteAether.Ulid;
using Evdero.Inventario.Domain;

namespace Evdero.Inventario.Domain.Repositorios;

/// <summary>
/// Contrato de acceso a datos de las subcategorías de producto. Solo el Dominio conoce esta
/// <b>interfaz</b>; la implementación concreta vive fuera de él.
/// </summary>
public interface ISubcategoriaProductoRepository
{
    /// <summary>Subcategoría por id o <c>null</c> si no existe.</summary>
    Task<SubcategoriaProducto?> ObtenerPorIdAsync(Ulid tenantId, Ulid subcategoriaId, CancellationToken ct);

    /// <summary>¿Existe ya una subcategoría con ese nombre en la categoría dada (unicidad)?</summary>
    Task<bool> ExisteNombreAsync(Ulid tenantId, Ulid categoriaId, string nombre, CancellationToken ct);

    /// <summary>Lista las subcategorías del tenant ordenadas (todas las categorías, así el cliente
    /// las agrupa cómodo).</summary>
    Task<IReadOnlyList<SubcategoriaProducto>> ListarAsync(Ulid tenantId, CancellationToken ct);

    /// <summary>Subcategoría vecina (la que sigue para abajo si <c>haciaArriba</c> es falso, la que
    /// sigue para arriba si es verdadero) del <paramref name="ordenActual"/> dado dentro de la
    /// categoría, o <c>null</c> si no hay.</summary>
    Task<SubcategoriaProducto?> ObtenerVecinoAsync(Ulid tenantId, Ulid categoriaId, int ordenActual, bool haciaArriba, CancellationToken ct);

    /// <summary>¿Existen subcategorías bajo esta categoría? (para el borrado protegido).</summary>
    Task<bool> ExistenBajoCategoriaAsync(Ulid tenantId, Ulid categoriaId, CancellationToken ct);

    /// <summary>Agrega la subcategoría nueva, lista para confirmar.</summary>
    Task AgregarAsync(SubcategoriaProducto subcategoria, CancellationToken ct);

    /// <summary>Elimina la subcategoría.</summary>
    Task EliminarAsync(SubcategoriaProducto subcategoria, CancellationToken ct);

    /// <summary>Persiste los cambios pendientes en la unidad de trabajo.</summary>
    Task GuardarCambiosAsync(CancellationToken ct);
}
