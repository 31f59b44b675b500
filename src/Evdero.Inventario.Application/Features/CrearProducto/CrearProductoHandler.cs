/*
 * Creates a catalog product, optionally a combo with components. Checks run in this order:
 * permission, unique trimmed code, existing category, and a subcategory that exists and belongs to
 * the given category. Then it confirms that only combos carry components. ProductoVenta.Crear
 * builds the product, and each component is verified and attached to it. AgregarAsync and
 * GuardarCambiosAsync run once, at the end, only when every step has succeeded.
 */
using Evdero.Inventario.Application.Servicios;
using Evdero.Inventario.Domain;
using Evdero.Inventario.Domain.Repositorios;
using Evdero.SharedKernel;

namespace Evdero.Inventario.Application.Features.CrearProducto;

/// <summary>
/// Caso de uso: da de alta un producto del catálogo. Solo un producto marcado como combo
/// (<c>EsCombo</c>) admite componentes.
/// </summary>
public sealed class CrearProductoHandler
{
    private readonly GuardiaInventario guardia;
    private readonly IProductoVentaRepository productos;
    private readonly ICategoriaProductoRepository categorias;
    private readonly ISubcategoriaProductoRepository subcategorias;

    public CrearProductoHandler(GuardiaInventario guardia, IProductoVentaRepository productos, ICategoriaProductoRepository categorias, ISubcategoriaProductoRepository subcategorias)
    {
        this.guardia = guardia;
        this.productos = productos;
        this.categorias = categorias;
        this.subcategorias = subcategorias;
    }

    public async Task<Result<Ulid>> Handle(CrearProductoCommand comando, CancellationToken ct)
    {
        // This handler requires INVENTARIO.CREAR_PRODUCTO, not the catalog-management permission.
        var permiso = await guardia.AutorizarAsync("INVENTARIO.CREAR_PRODUCTO", ct);
        if (permiso.EsFallido) return Result.Fallido<Ulid>(permiso.Error!);
        var tenantId = permiso.Valor;

        // Codes are compared after trimming, so "A01 " collides with an existing "A01".
        if (await productos.ExisteCodigoAsync(tenantId, comando.Codigo.Trim(), ct))
            return Result.Fallido<Ulid>("INVENTARIO.CODIGO_DUPLICADO", $"Ya existe un producto con el código '{comando.Codigo.Trim()}'.");

        // A null CategoriaId skips this check. A given id must resolve to a category within the
        // tenant.
        if (comando.CategoriaId is Ulid categoriaId
            && await categorias.ObtenerPorIdAsync(tenantId, categoriaId, ct) is null)
            return Result.Fallido<Ulid>("INVENTARIO.CATEGORIA_NO_ENCONTRADA", "La categoría indicada no existe.");

        if (comando.SubcategoriaId is Ulid subcategoriaId)
        {
            var subcategoria = await subcategorias.ObtenerPorIdAsync(tenantId, subcategoriaId, ct);
            if (subcategoria is null)
                return Result.Fallido<Ulid>("INVENTARIO.SUBCATEGORIA_NO_ENCONTRADA", "La subcategoría indicada no existe.");
            // The nullable ids are compared directly. If CategoriaId is null and the subcategory
            // belongs to some category X, this fails with SUBCATEGORIA_NO_PERTENECE.
            if (comando.CategoriaId != subcategoria.CategoriaId)
                return Result.Fallido<Ulid>("INVENTARIO.SUBCATEGORIA_NO_PERTENECE", "La subcategoría indicada no pertenece a la categoría seleccionada.");
        }

        // A null or empty list passes for any product. A non-empty list requires EsCombo to be
        // true.
        if (comando.Componentes is { Count: > 0 } && !comando.EsCombo)
            return Result.Fallido<Ulid>("INVENTARIO.NO_ES_COMBO", "Solo un producto marcado como combo admite componentes.");

        var producto = ProductoVenta.Crear(tenantId, comando.Codigo, comando.Nombre, comando.CategoriaId,
            comando.CodigoCabys, comando.CodigoTarifaIva, comando.TasaIva, comando.UnidadMedidaFiscal,
            comando.PrecioBase, comando.AplicaServicio10, comando.UnidadVenta, comando.ImagenPath, comando.EsCombo,
            comando.SubcategoriaId, comando.CostoDirecto, comando.CostoIndirecto, comando.MargenGanancia, comando.EsEntradaPorDefecto,
            comando.AplicaEnvioACocina, comando.TiempoPreparacion);
        if (producto.EsFallido) return Result.Fallido<Ulid>(producto.Error!);

        // A null Componentes list is treated as empty, so non-combo products skip the loop.
        foreach (var componente in comando.Componentes ?? Array.Empty<ComponenteComboSemilla>())
        {
            var componenteExistente = await productos.ObtenerPorIdAsync(tenantId, componente.ProductoComponenteId, ct);
            // An inactive component is rejected with the same code as a missing one.
            if (componenteExistente is null || !componenteExistente.Activo)
                return Result.Fallido<Ulid>("INVENTARIO.COMPONENTE_NO_ENCONTRADO", "Un componente del combo no existe o está inactivo.");

            var componenteAgregado = producto.Valor.AgregarComponenteCombo(componente.ProductoComponenteId, componente.EsObligatorio, componente.GrupoSeleccion, componente.PrecioAdicional);
            // Returning here happens before AgregarAsync, so the partly built product is discarded
            // and nothing is saved.
            if (componenteAgregado.EsFallido) return Result.Fallido<Ulid>(componenteAgregado.Error!);
        }

        await productos.AgregarAsync(producto.Valor, ct);
        await productos.GuardarCambiosAsync(ct);

        return Result.Exitoso(producto.Valor.Id);
    }
}
