using ByteAether.Ulid;
using Evdero.SharedKernel;

namespace Evdero.PuntoDeVenta.Domain;

/// <summary>
/// Mesa de una sucursal.
///
/// <para><b>Plano:</b> las coordenadas (<c>PosicionX</c>/<c>PosicionY</c>)
/// son <i>nullable</i> sin default — una mesa creada arranca sin coordenadas, „por
/// acomodar", hasta que se mueve en el plano.</para>
/// </summary>
public sealed class Mesa : EntidadBase, IAuditable
{
    public Ulid TenantId { get; private set; }
    public Ulid SucursalId { get; private set; }
    public Ulid AreaServicioId { get; private set; }
    public string Nombre { get; private set; }

    /// <summary>
    /// Coordenada en el plano de la sucursal. <c>null</c> mientras la mesa aún
    /// no se ha acomodado.
    /// </summary>
    public double? PosicionX { get; private set; }

    /// <summary>Ver <see cref="PosicionX"/>.</summary>
    public double? PosicionY { get; private set; }

    /// <summary>
    /// Distribución predeterminada: la posición que se fijó con
    /// <see cref="FijarDistribucionPredeterminada"/>. <c>null</c> mientras no
    /// se ha fijado ninguna.
    /// </summary>
    public double? PosicionPredeterminadaX { get; private set; }

    /// <summary>Ver <see cref="PosicionPredeterminadaX"/>.</summary>
    public double? PosicionPredeterminadaY { get; private set; }

    /// <summary>
    /// null when no capacity was given.
    /// </summary>
    public int? Capacidad { get; private set; }
    /// <summary>
    /// Only the constructor sets this to true. Nothing in this class sets it back after Desactivar.
    /// </summary>
    public bool Activa { get; private set; }

    public DateTimeOffset CreadoEn { get; set; }
    public DateTimeOffset ActualizadoEn { get; set; }

    private Mesa(Ulid tenantId, Ulid sucursalId, Ulid areaServicioId, string nombre, int? capacidad)
    {
        TenantId = tenantId;
        SucursalId = sucursalId;
        AreaServicioId = areaServicioId;
        Nombre = nombre;
        Capacidad = capacidad;
        Activa = true;
    }

    // EF Core.
    private Mesa() => Nombre = null!;

    public static Result<Mesa> Crear(Ulid tenantId, Ulid sucursalId, Ulid areaServicioId, string nombre, int? capacidad = null)
    {
        // Blank names fail, and accepted names are stored trimmed. Renombrar applies the same rule
        // with the same error code.
        if (string.IsNullOrWhiteSpace(nombre))
            return Result.Fallido<Mesa>("POS.MESA_NOMBRE_VACIO", "El nombre de la mesa no puede estar vacío.");

        return Result.Exitoso(new Mesa(tenantId, sucursalId, areaServicioId, nombre.Trim(), capacidad));
    }

    /// <summary>Mueve la mesa a una coordenada del plano.</summary>
    public void MoverA(double x, double y)
    {
        PosicionX = x;
        PosicionY = y;
    }

    /// <summary>
    /// Congela la posición actual como la distribución predeterminada de esta mesa.
    /// Copia siempre <i>ambas</i> coordenadas a la vez.
    /// </summary>
    public void FijarDistribucionPredeterminada()
    {
        // Nulls are copied too. Fixing the default before the first MoverA leaves no default, and
        // Restaurar then returns false.
        PosicionPredeterminadaX = PosicionX;
        PosicionPredeterminadaY = PosicionY;
    }

    /// <summary>
    /// Vuelve la mesa a su distribución predeterminada, copiando ambas
    /// coordenadas a la vez. Devuelve <c>false</c> sin tocar nada si la mesa no
    /// tiene predeterminada guardada.
    /// </summary>
    public bool RestaurarDistribucionPredeterminada()
    {
        // Both coordinates must be stored. If either is missing, the current position stays as it
        // is.
        if (PosicionPredeterminadaX is not { } x || PosicionPredeterminadaY is not { } y)
            return false;

        PosicionX = x;
        PosicionY = y;
        return true;
    }

    public Result Desactivar()
    {
        // Always succeeds, even on a mesa that is already inactive.
        Activa = false;
        return Result.Exitoso();
    }

    public Result Renombrar(string nuevoNombre)
    {
        if (string.IsNullOrWhiteSpace(nuevoNombre))
            return Result.Fallido("POS.MESA_NOMBRE_VACIO", "El nombre de la mesa no puede estar vacío.");

        Nombre = nuevoNombre.Trim();
        return Result.Exitoso();
    }

    public void ActualizarCapacidad(int? capacidad) => Capacidad = capacidad;
}
