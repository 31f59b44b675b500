/*
 * Creates a product category. After the guard authorizes catalog management and yields the tenant
 * id, the handler rejects a name already used in that tenant. It then builds the category through
 * CategoriaProducto.Crear, adds it, saves it and returns its new id.
 */
using Evdero.Inventario.Application.Servicios;
using Evdero.Inventario.Domain;
using Evdero.Inventario.Domain.Repositorios;
using Evdero.SharedKernel;

namespace Evdero.Inventario.Application.Features.CrearCategoria;

/// <summary>
/// Caso de uso: da de alta una categoría de productos. El nombre no se repite dentro de la unidad
/// operativa.
/// </summary>
public sealed class CrearCategoriaHandler
{
    private readonly GuardiaInventario guardia;
    private readonly ICategoriaProductoRepository categorias;

    public CrearCategoriaHandler(GuardiaInventario guardia, ICategoriaProductoRepository categorias)
    {
        this.guardia = guardia;
        this.categorias = categorias;
    }

    public async Task<Result<Ulid>> Handle(CrearCategoriaCommand comando, CancellationToken ct)
    {
        var permiso = await guardia.AutorizarAsync("INVENTARIO.GESTIONAR_CATALOGO", ct);
        if (permiso.EsFallido) return Result.Fallido<Ulid>(permiso.Error!);
        var tenantId = permiso.Valor;

        // The duplicate check compares the trimmed name, so "Bebidas " is checked as "Bebidas".
        // CategoriaProducto.Crear still receives the untrimmed comando.Nombre.
        if (await categorias.ExisteNombreAsync(tenantId, comando.Nombre.Trim(), ct))
            return Result.Fallido<Ulid>("INVENTARIO.CATEGORIA_DUPLICADA", $"Ya existe una categoría llamada '{comando.Nombre.Trim()}'.");

        var categoria = CategoriaProducto.Crear(tenantId, comando.Nombre, comando.Orden);
        if (categoria.EsFallido) return Result.Fallido<Ulid>(categoria.Error!);

        // This point is reached only after every check has passed. The entity is added first and
        // the changes are saved afterwards.
        await categorias.AgregarAsync(categoria.Valor, ct);
        await categorias.GuardarCambiosAsync(ct);

        return Result.Exitoso(categoria.Valor.Id);
    }
}
