using Microsoft.Extensions.DependencyInjection;

namespace Evdero;

/// <summary>
/// Los modulos que forman el programa, en el orden en que se migran e inician.
/// </summary>
public static class Modulos
{
    public static IReadOnlyList<Modulo> Todos { get; } =
    [
        new Modulo("Inventario", typeof(Inventario.Infrastructure.Persistencia.InventarioDbContext),
            [typeof(Inventario.Domain.ProductoVenta).Assembly, typeof(Inventario.Application.Servicios.GuardiaInventario).Assembly, typeof(Inventario.Infrastructure.ServiciosExternos.ClienteCabys).Assembly],
            Registrar: s => s.AddHttpClient<Inventario.Application.Puertos.IProveedorCabys, Inventario.Infrastructure.ServiciosExternos.ClienteCabys>(),
            Configuraciones: [typeof(Inventario.Application.Configuracion.ConfiguracionInventario)]),
    ];
}
