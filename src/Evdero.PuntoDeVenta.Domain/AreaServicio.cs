using ByteAether.Ulid;
using Evdero.SharedKernel;

namespace Evdero.PuntoDeVenta.Domain;

/// <summary>
/// Área de servicio de una sucursal (salón, terraza, barra): agrupa mesas en el plano y se
/// ordena en las pestañas del salón. Eliminarla es una baja lógica.
/// </summary>
public sealed class AreaServicio : EntidadBase, IAuditable
{
    public Ulid TenantId { get; private set; }
    public Ulid SucursalId { get; private set; }
    public string Nombre { get; private set; }
    public int Orden { get; private set; }
    public bool Activa { get; private set; }

    /// <summary>Emoji de la pestaña del área.</summary>
    public string Icono { get; private set; }

    public DateTimeOffset CreadoEn { get; set; }
    public DateTimeOffset ActualizadoEn { get; set; }

    private AreaServicio(Ulid tenantId, Ulid sucursalId, string nombre, int orden, string icono)
    {
        TenantId = tenantId;
        SucursalId = sucursalId;
        Nombre = nombre;
        Orden = orden;
        Icono = icono;
        Activa = true;
    }

    // EF Core.
    private AreaServicio()
    {
        Nombre = null!;
        Icono = null!;
    }

    /// <summary>
    /// Crea un área activa. Sin ícono, toma el de su nombre como en las áreas sembradas
    /// ("Terraza" 🌿, "Barra" 🍸) y si no, el del salón 🍽️.
    /// </summary>
    public static Result<AreaServicio> Crear(Ulid tenantId, Ulid sucursalId, string nombre, int orden, string? icono)
    {
        if (string.IsNullOrWhiteSpace(nombre))
            return Result.Fallido<AreaServicio>("POS.AREA_NOMBRE_VACIO", "El nombre del área no puede estar vacío.");

        nombre = nombre.Trim();
        // The default icon is picked from the trimmed name by exact match, so a lowercase
        // "terraza" gets the salon icon.
        icono ??= nombre switch
        {
            "Terraza" => "🌿",
            "Barra" => "🍸",
            _ => "🍽️",
        };
        return Result.Exitoso(new AreaServicio(tenantId, sucursalId, nombre, orden, icono));
    }

    public Result Renombrar(string nuevoNombre)
    {
        if (string.IsNullOrWhiteSpace(nuevoNombre))
            return Result.Fallido("POS.AREA_NOMBRE_VACIO", "El nombre del área no puede estar vacío.");

        Nombre = nuevoNombre.Trim();
        return Result.Exitoso();
    }

    public Result CambiarIcono(string icono)
    {
        // Length counts UTF-16 chars, not visible symbols, so an emoji with modifiers or joiners
        // can go over 8 even though it shows as one glyph.
        if (string.IsNullOrWhiteSpace(icono) || icono.Trim().Length > 8)
            return Result.Fallido("POS.AREA_ICONO_INVALIDO", "El ícono del área es un emoji de hasta 8 caracteres.");

        Icono = icono.Trim();
        return Result.Exitoso();
    }

    /// <summary>
    /// No range or uniqueness check; two areas may share the same order value.
    /// </summary>
    public void CambiarOrden(int orden) => Orden = orden;

    public Result Desactivar()
    {
        // Deactivating an area that is already inactive also succeeds.
        Activa = false;
        return Result.Exitoso();
    }
}
