using Evdero.SharedKernel;

namespace Evdero.Inventario.Application.Features.ListarProductosVendibles;

/// <summary>Un producto a la venta, con su precio base y su precio con IVA.</summary>
public sealed record ProductoResumenDto(
    Ulid Id, string Codigo, string Nombre, Ulid? CategoriaId, Ulid? SubcategoriaId,
    Dinero PrecioBase, decimal TasaIva, decimal PrecioConIva, bool EsCombo, string? ImagenPath);
