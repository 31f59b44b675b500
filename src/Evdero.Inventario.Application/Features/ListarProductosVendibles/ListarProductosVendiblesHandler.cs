using Evdero.Inventario.Application.Servicios;
using Evdero.Inventario.Domain;
using Evdero.Inventario.Domain.Repositorios;
using Evdero.SharedKernel;

namespace Evdero.Inventario.Application.Features.ListarProductosVendibles;

/// <summary>
/// Orquesta la lectura (QUERY) del listado de productos vendibles para el POS.
/// </summary>
/// <param name="guardia">Autorización multi-tenant.</param>
/// <param name="productos">Repositorio de escritura/lectura de productos.</param>
public sealed class ListarProductosVendiblesHandler(GuardiaInventario guardia, IProductoVentaRepository productos)
{
    /// <summary>
    /// Resuelve la consulta y devuelve una lista inmutable de DTOs desacoplada de la persistencia.
    /// </summary>
    /// <param name="consulta">Categoría opcional del tenant del tótem.</param>
    /// <param name="ct">Cancelación de la operación.</param>
    /// <returns>Resultado con los productos activos y su precio con IVA.</returns>
    public async Task<Result<IReadOnlyList<ProductoResumenDto>>> Handle(
        ListarProductosVendiblesQuery consulta, CancellationToken ct)
    {
        // Reading the sellable list needs only an open session, not the catalog permission. The
        // tenant it returns scopes the repository query.
        var tenant = guardia.ExigirSesion();
        if (tenant.EsFallido)
        {
            return Result.Fallido<IReadOnlyList<ProductoResumenDto>>(tenant.Error);
        }

        var activos = await productos.ListarActivosAsync(tenant.Valor, consulta.CategoriaId, ct);

        // TasaIva is a percentage and this result is not rounded. A base of 1000 at 13% gives
        // 1130, but 999.99 at 0.50% gives 1004.98995. For Exento and NoSujeto the rate is 0, so it
        // equals the base.
        IReadOnlyList<ProductoResumenDto> dtos = [.. activos.Select(p => new ProductoResumenDto(
            p.Id,
            p.Codigo,
            p.Nombre,
            p.CategoriaId,
            p.SubcategoriaId,
            p.PrecioBase,
            p.TasaIva,
            p.PrecioBase.Monto * (1m + (p.TasaIva / 100m)),
            p.EsCombo,
            p.ImagenPath))];

        // With no active products this still succeeds, returning an empty list.
        return Result.Exitoso<IReadOnlyList<ProductoResumenDto>>(dtos);
    }
}
