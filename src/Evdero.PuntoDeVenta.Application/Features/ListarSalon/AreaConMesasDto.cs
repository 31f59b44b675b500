/*
 * An area with its tables, each holding a current and a default plan position, all of them
 * nullable.
 */
namespace Evdero.PuntoDeVenta.Application.Features.ListarSalon;

public sealed record AreaConMesasDto(Ulid Id, string Nombre, string Icono, int Orden, IReadOnlyList<MesaDto> Mesas);

public sealed record MesaDto(
    Ulid Id,
    string Nombre,
    double? PosicionX,
    double? PosicionY,
    int? Capacidad,
    double? PosicionPredeterminadaX,
    double? PosicionPredeterminadaY);
