/*
 * Renames a category of the caller's tenant. A permission check yields the tenant id, then the
 * handler loads the category, checks for a duplicate name, lets the entity rename itself and
 * saves, returning early on each failure.
 */
using Evdero.Inventario.Application.Servicios;
using Evdero.Inventario.Domain.Repositorios;
using Evdero.SharedKernel;

namespace Evdero.Inventario.Application.Features.EditarCategoria;

public sealed class EditarCategoriaHandler
{
    private readonly GuardiaInventario _guardia;
    private readonly ICategoriaProductoRepository _categorias;

    public EditarCategoriaHandler(GuardiaInventario guardia, ICategoriaProductoRepository categorias)
    {
        _guardia = guardia;
        _categorias = categorias;
    }

    public async Task<Result> Handle(EditarCategoriaCommand comando, CancellationToken ct)
    {
        // Authorization runs before the lookup, so a caller without the permission gets the
        // authorization error even for an id that does not exist.
        var tenant = await _guardia.AutorizarAsync("INVENTARIO.GESTIONAR_CATALOGO", ct);
        if (tenant.EsFallido) return Result.Fallido(tenant.Error!);

        var tenantId = tenant.Valor;
        var categoria = await _categorias.ObtenerPorIdAsync(tenantId, comando.CategoriaId, ct);
        if (categoria is null) return Result.Fallido("INVENTARIO.CATEGORIA_NO_ENCONTRADA", "La categoría no existe.");

        var nombreNuevo = comando.Nombre.Trim();
        // The duplicate lookup is skipped when the trimmed name equals the current one ordinally.
        // For example, ' Bebidas ' against 'Bebidas' skips it, so keeping a category's name cannot
        // match the category's own row.
        if (!string.Equals(categoria.Nombre, nombreNuevo, StringComparison.Ordinal) &&
            await _categorias.ExisteNombreAsync(tenantId, nombreNuevo, ct))
            return Result.Fallido("INVENTARIO.CATEGORIA_DUPLICADA", $"Ya existe una categoría llamada '{nombreNuevo}'.");

        var renombrado = categoria.Renombrar(comando.Nombre);
        if (renombrado.EsFallido) return renombrado;

        // Saving happens only after Renombrar succeeds, so every early return above leaves nothing
        // saved.
        await _categorias.GuardarCambiosAsync(ct);
        return Result.Exitoso();
    }
}
