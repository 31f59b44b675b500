using Evdero.Inventario.Domain;
using Evdero.SharedKernel;

namespace Evdero.Inventario.Application.Features.ListarCatalogo;

/// <summary>Un producto en la vista de catálogo, con los nombres de su categoría y subcategoría.</summary>
public sealed record ProductoCatalogoDto(
    Ulid Id, string Codigo, string Nombre,
    Ulid? CategoriaId, string NombreCategoria, Ulid? SubcategoriaId, string NombreSubcategoria,
    string CodigoCabys, CodigoTarifaIva CodigoTarifaIva, decimal TasaIva, string UnidadMedidaFiscal,
    Dinero PrecioBase, UnidadVenta UnidadVenta);
