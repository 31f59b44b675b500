using ByteAether.Ulid;
using Evdero.SharedKernel;

namespace Evdero.Inventario.Domain;

/// <summary>
/// Taxonomía específica de inventario: etiqueta de
/// clasificación comercial por tenant (Bebidas, Snacks, Limpieza…) que vive en la tabla
/// <c>categories_products</c> de la extensión de Inventario, diferente del Catalog del
/// Onboarding ("categoría = universo del negocio").
/// </summary>
public sealed class CategoriaProducto : EntidadBase, IAuditable
{
    private CategoriaProducto(Ulid tenantId, string nombre, int orden)
    {
        TenantId = tenantId;
        Nombre = nombre;
        Orden = orden;
    }

    private CategoriaProducto()
    {
        Nombre = null!; // EF Core rehidrata el valor del mapping sin invocar este ctor.
    }

    public Ulid TenantId { get; private set; }
    public string Nombre { get; private set; }
    public int Orden { get; private set; }
    public DateTimeOffset CreadoEn { get; set; }
    public DateTimeOffset ActualizadoEn { get; set; }

    /// <summary>
    /// The name is trimmed before it is stored, and blank or whitespace-only names fail. Orden is
    /// not checked, so any int, including one already in use, is accepted.
    /// </summary>
    public static Result<CategoriaProducto> Crear(Ulid tenantId, string nombre, int orden)
    {
        if (string.IsNullOrWhiteSpace(nombre))
        {
            return Result.Fallido<CategoriaProducto>("INVENTARIO.CATEGORIA_NOMBRE_VACIO", "El nombre de la categoría no puede estar vacío.");
        }

        return Result.Exitoso(new CategoriaProducto(tenantId, nombre.Trim(), orden));
    }

    public Result Renombrar(string nombre)
    {
        if (string.IsNullOrWhiteSpace(nombre))
        {
            return Result.Fallido("INVENTARIO.CATEGORIA_NOMBRE_VACIO", "El nombre de la categoría no puede estar vacío.");
        }
        // "  Bebidas " is stored as "Bebidas".
        Nombre = nombre.Trim();
        return Result.Exitoso();
    }

    /// <summary>
    /// There is no range or uniqueness check on orden.
    /// </summary>
    public void CambiarOrden(int orden) => Orden = orden;
}
