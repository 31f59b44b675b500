/*
 * Builds the floor plan of the operator's branch. It first requires a session with a branch
 * selected, then loads all service areas and all tables for that tenant and branch, and nests each
 * table under its area as DTOs. If the guard fails, its error is returned and the repository is
 * never queried.
 */
using Evdero.PuntoDeVenta.Application.Servicios;
using Evdero.PuntoDeVenta.Domain;
using Evdero.PuntoDeVenta.Domain.Repositorios;
using Evdero.SharedKernel;

namespace Evdero.PuntoDeVenta.Application.Features.ListarSalon;

/// <summary>Caso de uso que devuelve las áreas y mesas de la sucursal activa.</summary>
public sealed record ListarSalonQuery;

/// <summary>Handler de la consulta de listado del salón del POS.</summary>
public sealed class ListarSalonHandler
{
    private readonly GuardiaPos guardia;
    private readonly ISalonRepository salon;

    public ListarSalonHandler(GuardiaPos guardia, ISalonRepository salon)
    {
        this.guardia = guardia;
        this.salon = salon;
    }

    public async Task<Result<IReadOnlyList<AreaConMesasDto>>> Handle(
        ListarSalonQuery _, CancellationToken ct)
    {
        // The tenant and branch ids from this operator scope both repository reads, so a caller
        // never chooses which branch is listed.
        Result<OperadorPos> operador = guardia.ExigirSesionConSucursal();
        if (operador.EsFallido)
        {
            return Result.Fallido<IReadOnlyList<AreaConMesasDto>>(operador.Error);
        }

        // Areas and tables are fetched in two sequential awaits rather than one joined query; the
        // grouping below happens in memory.
        IReadOnlyList<AreaServicio> areas = await salon
            .ListarAreasAsync(operador.Valor.TenantId, operador.Valor.SucursalId, ct);
        IReadOnlyList<Mesa> mesas = await salon
            .ListarMesasAsync(operador.Valor.TenantId, operador.Valor.SucursalId, ct);

        // Each area filters the full table list, so an area with no tables gets an empty list, and
        // a table whose AreaServicioId matches no listed area is left out of the result.
        IReadOnlyList<AreaConMesasDto> resultado = [.. areas.Select(area =>
            new AreaConMesasDto(
                area.Id,
                area.Nombre,
                area.Icono,
                area.Orden,
                [.. mesas
                    .Where(mesa => mesa.AreaServicioId == area.Id)
                    .Select(mesa => new MesaDto(
                        mesa.Id,
                        mesa.Nombre,
                        mesa.PosicionX,
                        mesa.PosicionY,
                        mesa.Capacidad,
                        mesa.PosicionPredeterminadaX,
                        mesa.PosicionPredeterminadaY))]))];
        return Result.Exitoso<IReadOnlyList<AreaConMesasDto>>(resultado);
    }
}
