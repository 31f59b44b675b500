using Evdero.Inventario.Application.Servicios;
using Evdero.Inventario.Domain.Repositorios;
using Evdero.SharedKernel;

namespace Evdero.Inventario.Application.Features.MoverSubcategoria;

/// <summary>
/// Orquesta el intercambio de orden de una subcategoría con su vecina.
/// </summary>
/// <param name="guardia">Autorización multi-tenant.</param>
/// <param name="subcategorias">Repositorio de escritura de subcategorías.</param>
public sealed class MoverSubcategoriaHandler(GuardiaInventario guardia, ISubcategoriaProductoRepository subcategorias)
{
    /// <summary>
    /// Resuelve la subcategoría vecina según la dirección y le intercambia el Orden. Si no hay
    /// vecina en esa dirección, la operación es un no-op exitoso.
    /// </summary>
    /// <param name="comando">Id de la subcategoría y dirección del movimiento.</param>
    /// <param name="ct">Cancelación de la operación.</param>
    /// <returns>Resultado del movimiento.</returns>
    public async Task<Result> Handle(MoverSubcategoriaCommand comando, CancellationToken ct)
    {
        // Changing the order needs the catalog permission, unlike the reads, which only require a
        // session.
        var tenant = await guardia.AutorizarAsync("INVENTARIO.GESTIONAR_CATALOGO", ct);
        if (tenant.EsFallido)
        {
            return Result.Fallido(tenant.Error);
        }

        // The lookup is scoped to the session tenant, so an id from another tenant reads as not
        // found.
        var actual = await subcategorias.ObtenerPorIdAsync(tenant.Valor, comando.SubcategoriaId, ct);
        if (actual is null)
        {
            return Result.Fallido("INVENTARIO.SUBCATEGORIA_NO_ENCONTRADA", "La subcategoría no existe.");
        }

        // Busca la vecina dentro de la misma categoría.
        var vecino = await subcategorias.ObtenerVecinoAsync(
            tenant.Valor, actual.CategoriaId, actual.Orden, comando.HaciaArriba, ct);
        // The subcategory is already first or last in its category in that direction. There is
        // nothing to swap, and this is reported as success, not as an error.
        if (vecino is null)
        {
            return Result.Exitoso();
        }

        // Intercambio de Orden: ambas filas se persisten en una única operación.
        var ordenActual = actual.Orden;
        // ordenActual was captured first because this line overwrites actual.Orden. With orders 2
        // and 3, the two subcategories end up with 3 and 2.
        actual.CambiarOrden(vecino.Orden);
        vecino.CambiarOrden(ordenActual);
        await subcategorias.GuardarCambiosAsync(ct);

        return Result.Exitoso();
    }
}
