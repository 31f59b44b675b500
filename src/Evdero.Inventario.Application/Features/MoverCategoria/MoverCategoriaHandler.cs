using Evdero.Inventario.Application.Servicios;
using Evdero.Inventario.Domain.Repositorios;
using Evdero.SharedKernel;

namespace Evdero.Inventario.Application.Features.MoverCategoria;

/// <summary>
/// Orquesta el intercambio de orden de una categoría con su vecina dentro del mismo tenant.
/// </summary>
/// <param name="guardia">Autorización multi-tenant.</param>
/// <param name="categorias">Repositorio de escritura de categorías.</param>
public sealed class MoverCategoriaHandler(GuardiaInventario guardia, ICategoriaProductoRepository categorias)
{
    /// <summary>
    /// Resuelve la categoría vecina según la dirección, le intercambia el Orden y persiste ambos
    /// cambios en una única operación. Si no hay vecina en esa dirección, la operación es un
    /// no-op exitoso.
    /// </summary>
    /// <param name="comando">Id de la categoría y dirección del movimiento.</param>
    /// <param name="ct">Cancelación de la operación.</param>
    /// <returns>Resultado del movimiento.</returns>
    public async Task<Result> Handle(MoverCategoriaCommand comando, CancellationToken ct)
    {
        // Authorization runs before any read, so a denied caller never reaches the repository.
        var tenant = await guardia.AutorizarAsync("INVENTARIO.GESTIONAR_CATALOGO", ct);
        if (tenant.EsFallido)
        {
            return Result.Fallido(tenant.Error);
        }

        // The lookup is scoped to the authorized tenant, so another tenant's category reports as
        // not found.
        var actual = await categorias.ObtenerPorIdAsync(tenant.Valor, comando.CategoriaId, ct);
        if (actual is null)
        {
            return Result.Fallido("INVENTARIO.CATEGORIA_NO_ENCONTRADA", "La categoría no existe.");
        }

        // Busca la vecina según la dirección del movimiento.
        var vecino = await categorias.ObtenerVecinoAsync(tenant.Valor, actual.Orden, comando.HaciaArriba, ct);
        // With no neighbour in that direction (already first or last), it returns success without
        // saving anything.
        if (vecino is null)
        {
            return Result.Exitoso();
        }

        // Intercambio de Orden: ambas filas se persisten en una única operación.
        var ordenActual = actual.Orden;
        // ordenActual holds the original value because this line overwrites it. Example: actual at
        // 3 and vecino at 2 end as 2 and 3.
        actual.CambiarOrden(vecino.Orden);
        vecino.CambiarOrden(ordenActual);
        await categorias.GuardarCambiosAsync(ct);

        return Result.Exitoso();
    }
}
