using ByteAether.Ulid;
using Evdero.SharedKernel;

namespace Evdero.Inventario.Domain;

/// <summary>
/// Segundo nivel de la organización del menú de un tenant (categoría → subcategoría). El padre
/// es la <see cref="CategoriaProducto"/>; acá sólo se guarda el <c>CategoriaId</c>, por Id.
/// </summary>
public sealed class SubcategoriaProducto : EntidadBase, IAuditable
{
    public Ulid TenantId { get; private set; }
    public Ulid CategoriaId { get; private set; }
    public string Nombre { get; private set; }
    public int Orden { get; private set; }

    public DateTimeOffset CreadoEn { get; set; }
    public DateTimeOffset ActualizadoEn { get; set; }

    private SubcategoriaProducto(Ulid tenantId, Ulid categoriaId, string nombre, int orden)
    {
        TenantId = tenantId;
        CategoriaId = categoriaId;
        Nombre = nombre;
        Orden = orden;
    }

    // Constructor vacío requerido por EF Core para rehidratar la entidad.
    private SubcategoriaProducto()
    {
        // null! only silences the nullable warning; EF Core sets Nombre when it rehydrates the
        // entity.
        Nombre = null!;
    }

    /// <summary>
    /// The name is trimmed before it is stored, so " Postres " is kept as "Postres". Orden is
    /// stored as given, with no range check.
    /// </summary>
    public static Result<SubcategoriaProducto> Crear(Ulid tenantId, Ulid categoriaId, string nombre, int orden)
    {
        if (string.IsNullOrWhiteSpace(nombre))
            return Result.Fallido<SubcategoriaProducto>("INVENTARIO.SUBCATEGORIA_NOMBRE_VACIO", "El nombre de la subcategoría no puede estar vacío.");
        return Result.Exitoso(new SubcategoriaProducto(tenantId, categoriaId, nombre.Trim(), orden));
    }

    /// <summary>
    /// Same rule and error code as Crear, so a rename can never leave an empty name.
    /// </summary>
    public Result Renombrar(string nombre)
    {
        if (string.IsNullOrWhiteSpace(nombre))
            return Result.Fallido("INVENTARIO.SUBCATEGORIA_NOMBRE_VACIO", "El nombre de la subcategoría no puede estar vacío.");
        Nombre = nombre.Trim();
        return Result.Exitoso();
    }

    /// <summary>
    /// There is no validation here; keeping sibling orders distinct is up to the caller.
    /// </summary>
    public void CambiarOrden(int orden) => Orden = orden;
}
