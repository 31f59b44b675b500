/*
 * Input records for editing a branch's dining-room layout, with areas and tables addressed by id
 * and positions given as doubles. DireccionReordenamiento is the step direction that
 * ReordenarAreaCommand carries.
 */
namespace Evdero.PuntoDeVenta.Application.Features.ConfigurarSalon;

public sealed record CrearAreaServicioCommand(string Nombre, int Orden);

/// <summary>
/// Capacity and both coordinates are optional, so a table can be created without a place on the
/// plan yet.
/// </summary>
public sealed record CrearMesaCommand(Ulid AreaServicioId, string Nombre, int? Capacidad = null, double? PosicionX = null, double? PosicionY = null);

public sealed record MoverMesaCommand(Ulid MesaId, double PosicionX, double PosicionY);

public sealed record GuardarDistribucionPredeterminadaCommand(Ulid AreaServicioId);

public sealed record RestaurarDistribucionPredeterminadaCommand(Ulid AreaServicioId);

public sealed record EliminarMesaCommand(Ulid MesaId);

public sealed record RenombrarMesaCommand(Ulid MesaId, string NuevoNombre);

/// <summary>
/// Null is accepted, so capacity can be cleared as well as set.
/// </summary>
public sealed record ActualizarCapacidadMesaCommand(Ulid MesaId, int? Capacidad);

public sealed record RenombrarAreaCommand(Ulid AreaServicioId, string NuevoNombre);

public sealed record CambiarIconoAreaCommand(Ulid AreaServicioId, string Icono);

public sealed record ReordenarAreaCommand(Ulid AreaServicioId, DireccionReordenamiento Direccion);

public sealed record EliminarAreaCommand(Ulid AreaServicioId);

/// <summary>Hacia dónde se mueve un área en el orden de las pestañas del salón.</summary>
public enum DireccionReordenamiento
{
    Arriba,
    Abajo,
}
