namespace Evdero;

/// <summary>
/// Los modulos que forman el programa, en el orden en que se migran e inician.
/// </summary>
public static class Modulos
{
    public static IReadOnlyList<Modulo> Todos { get; } =
    [
        new Modulo("MultiSucursal", typeof(MultiSucursal.Infrastructure.Persistencia.MultiSucursalDbContext),
            [typeof(MultiSucursal.Domain.Sucursal).Assembly, typeof(MultiSucursal.Application.Features.CrearSucursal.CrearSucursalHandler).Assembly,
             typeof(MultiSucursal.Infrastructure.Persistencia.MultiSucursalDbContext).Assembly]),
    ];
}
