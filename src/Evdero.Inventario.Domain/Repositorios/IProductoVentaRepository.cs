using ByteAether.Ulid;
using Evdero.Inventario.Domain;

namespace Evdero.Inventario.Domain.Repositorios;

/// <summary>
/// Contrato de acceso a datos del Catálogo de venta (agregado <see cref="ProductoVenta"/>).
/// Solo el Dominio conoce esta <b>interfaz</b>; la implementación concreta vive fuera de él.
///
/// Las rutas pesadas —listar activos y el catálogo con filtros/búsqueda— dejan el agregado
/// ya hidratado y los filtros/orden se aplican en la base de datos.
/// </summary>
public interface IProductoVentaRepository
{
    /// <summary>Ítem por id con sus componentes (agregado completo), o <c>null</c> si no existe.</summary>
    Task<ProductoVenta?> ObtenerPorIdAsync(Ulid tenantId, Ulid productoId, CancellationToken ct);

    /// <summary>Si ya existe un producto con ese código en el tenant (para la regla de unicidad).</summary>
    Task<bool> ExisteCodigoAsync(Ulid tenantId, string codigo, CancellationToken ct);

    /// <summary>Productos activos del tenant en orden del catálogo (categoría desc, subcategoría
    /// desc, nombre), con el agregado cargado. Si <c>categoriaId</c> es no nulo, filtra por esa
    /// categoría.</summary>
    Task<IReadOnlyList<ProductoVenta>> ListarActivosAsync(Ulid tenantId, Ulid? categoriaId, CancellationToken ct);

    /// <summary>
    /// Productos del tenant para la vista de catálogo, con filtros opcionales y búsqueda, en
    /// orden por defecto (categoría desc, subcategoría desc, nombre). El filtrado y el orden se
    /// hacen en la base de datos; el agregado va cargado. Con <c>categoriaId</c> se filtra por
    /// esa categoría y, si viene, también por la subcategoría.
    /// </summary>
    Task<IReadOnlyList<ProductoVenta>> ListarCatalogoAsync(Ulid tenantId, string texto, Ulid? categoriaId, Ulid? subcategoriaId, CancellationToken ct);

    /// <summary>Agrega el producto recién creado, listo para confirmar.</summary>
    Task AgregarAsync(ProductoVenta producto, CancellationToken ct);

    /// <summary>Elimina un ítem del catálogo (y sus componentes).</summary>
    Task EliminarAsync(ProductoVenta producto, CancellationToken ct);

    /// <summary>¿Este ítem figura como componente de algún combo del tenant?</summary>
    Task<bool> EsComponenteDeAlgunComboAsync(Ulid tenantId, Ulid productoId, CancellationToken ct);

    /// <summary>¿Hay algún ítem del catálogo con esta categoría?</summary>
    Task<bool> ExisteConCategoriaAsync(Ulid tenantId, Ulid categoriaId, CancellationToken ct);

    /// <summary>¿Hay algún ítem del catálogo con esta subcategoría?</summary>
    Task<bool> ExisteConSubcategoriaAsync(Ulid tenantId, Ulid subcategoriaId, CancellationToken ct);

    /// <summary>Persiste los cambios pendientes en la unidad de trabajo.</summary>
    Task GuardarCambiosAsync(CancellationToken ct);
}
