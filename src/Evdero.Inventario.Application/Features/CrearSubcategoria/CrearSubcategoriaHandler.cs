/*
 * Creates a product subcategory for the caller's tenant and returns its new Ulid, or a failed
 * Result carrying an error code and message. Handle first authorizes the catalog-management
 * permission, which yields the tenant id. It then confirms the parent category exists and that the
 * trimmed name is unused within that category. Only then does it build the entity and save it
 * through the subcategory repository.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using ByteAether.Ulid;
using Evdero.Inventario.Application.Servicios;
using Evdero.Inventario.Domain;
using Evdero.Inventario.Domain.Repositorios;
using Evdero.SharedKernel;
namespace Evdero.Inventario.Application.Features.CrearSubcategoria;

public sealed class CrearSubcategoriaHandler
{
    private readonly GuardiaInventario _guardia;
    private readonly ISubcategoriaProductoRepository _subcategorias;
    private readonly ICategoriaProductoRepository _categorias;

    public CrearSubcategoriaHandler(GuardiaInventario guardia, ISubcategoriaProductoRepository subcategorias, ICategoriaProductoRepository categorias)
    {
        _guardia = guardia;
        _subcategorias = subcategorias;
        _categorias = categorias;
    }

    /// <summary>
    /// Each failed check returns at once, so nothing is added or saved unless every earlier step
    /// succeeded.
    /// </summary>
    public async Task<Result<Ulid>> Handle(CrearSubcategoriaCommand comando, CancellationToken ct)
    {
        var resultadoTenant = await _guardia.AutorizarAsync("INVENTARIO.GESTIONAR_CATALOGO", ct);
        if (resultadoTenant.EsFallido)
        {
            return Result.Fallido<Ulid>(resultadoTenant.Error);
        }

        // The tenant comes from authorization, not from the command, and scopes both lookups and
        // the new entity.
        var tenantId = resultadoTenant.Valor;

        var categoria = await _categorias.ObtenerPorIdAsync(tenantId, comando.CategoriaId, ct);
        if (categoria is null)
        {
            return Result.Fallido<Ulid>("INVENTARIO.CATEGORIA_NO_ENCONTRADA", "La categoría indicada no existe.");
        }

        // Trimming makes " Bebidas " and "Bebidas" count as the same name in the duplicate check.
        var nombreNormalizado = comando.Nombre.Trim();
        if (await _subcategorias.ExisteNombreAsync(tenantId, comando.CategoriaId, nombreNormalizado, ct))
        {
            return Result.Fallido<Ulid>("INVENTARIO.SUBCATEGORIA_DUPLICADA", $"Ya existe una subcategoría llamada '{nombreNormalizado}' en esa categoría.");
        }

        var resultado = SubcategoriaProducto.Crear(tenantId, comando.CategoriaId, comando.Nombre, comando.Orden);
        if (resultado.EsFallido)
        {
            return Result.Fallido<Ulid>(resultado.Error);
        }

        await _subcategorias.AgregarAsync(resultado.Valor, ct);
        await _subcategorias.GuardarCambiosAsync(ct);

        // The returned id is the one the created entity carries, available after saving.
        return Result.Exitoso<Ulid>(resultado.Valor.Id);
    }
}
