/*
 * Updates all editable data of an existing product after authorizing the caller. The permission
 * check yields the tenant id, and every lookup is scoped to that tenant. The handler loads the
 * product, rejects a code already used by another product, and checks that any given category and
 * subcategory exist and belong together. The product entity then applies the data, and changes are
 * saved only when every step succeeds; the first failure is returned as a failed Result.
 */
using Evdero.Inventario.Application.Servicios;
using Evdero.Inventario.Domain.Repositorios;
using Evdero.SharedKernel;

namespace Evdero.Inventario.Application.Features.ActualizarProducto;

public sealed class ActualizarProductoHandler
{
    private readonly GuardiaInventario _guardia;
    private readonly IProductoVentaRepository _productos;
    private readonly ICategoriaProductoRepository _categorias;
    private readonly ISubcategoriaProductoRepository _subcategorias;

    public ActualizarProductoHandler(
        GuardiaInventario guardia,
        IProductoVentaRepository productos,
        ICategoriaProductoRepository categorias,
        ISubcategoriaProductoRepository subcategorias)
    {
        _guardia = guardia;
        _productos = productos;
        _categorias = categorias;
        _subcategorias = subcategorias;
    }

    public async Task<Result> Handle(ActualizarProductoCommand comando, CancellationToken ct)
    {
        var tenant = await _guardia.AutorizarAsync("INVENTARIO.EDITAR_PRODUCTO", ct);
        if (tenant.EsFallido)
            return Result.Fallido(tenant.Error);
        var tenantId = tenant.Valor;

        var producto = await _productos.ObtenerPorIdAsync(tenantId, comando.ProductoId, ct);
        if (producto is null)
            return Result.Fallido("INVENTARIO.PRODUCTO_NO_ENCONTRADO", "El producto no existe.");

        var codigoNuevo = comando.Codigo.Trim();
        // The duplicate lookup runs only when the trimmed code differs from the current one, using
        // case-sensitive ordinal comparison, so keeping the same code never collides with the
        // product itself. Example: current 'A1' and command ' A1 ' trim to equal values, so no
        // lookup is made.
        if (!string.Equals(producto.Codigo, codigoNuevo, StringComparison.Ordinal) &&
            await _productos.ExisteCodigoAsync(tenantId, codigoNuevo, ct))
        {
            return Result.Fallido("INVENTARIO.CODIGO_DUPLICADO", "Ya existe un producto con el código '" + codigoNuevo + "'.");
        }

        if (comando.CategoriaId is { } categoriaId &&
            await _categorias.ObtenerPorIdAsync(tenantId, categoriaId, ct) is null)
        {
            return Result.Fallido("INVENTARIO.CATEGORIA_NO_ENCONTRADA", "La categoría indicada no existe.");
        }

        if (comando.SubcategoriaId is { } subcategoriaId)
        {
            var subcategoria = await _subcategorias.ObtenerPorIdAsync(tenantId, subcategoriaId, ct);
            if (subcategoria is null)
                return Result.Fallido("INVENTARIO.SUBCATEGORIA_NO_ENCONTRADA", "La subcategoría indicada no existe.");
            // The command's CategoriaId must equal the subcategory's own category. If no
            // CategoriaId is given, the lifted comparison is unequal to any set value, so the
            // request fails.
            if (comando.CategoriaId != subcategoria.CategoriaId)
                return Result.Fallido("INVENTARIO.SUBCATEGORIA_NO_PERTENECE", "La subcategoría indicada no pertenece a la categoría seleccionada.");
        }

        // Any failure the entity reports is returned unchanged, and nothing is saved.
        var resultado = producto.ActualizarDatos(
            comando.Codigo,
            comando.Nombre,
            comando.CategoriaId,
            comando.SubcategoriaId,
            comando.CodigoCabys,
            comando.CodigoTarifaIva,
            comando.TasaIva,
            comando.UnidadMedidaFiscal,
            comando.PrecioBase,
            comando.UnidadVenta,
            comando.CostoDirecto,
            comando.CostoIndirecto,
            comando.MargenGanancia,
            comando.EsEntradaPorDefecto,
            comando.AplicaEnvioACocina,
            comando.TiempoPreparacion);
        if (resultado.EsFallido)
            return resultado;

        await _productos.GuardarCambiosAsync(ct);
        return Result.Exitoso();
    }
}
