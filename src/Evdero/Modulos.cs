using Microsoft.Extensions.DependencyInjection;

namespace Evdero;

/// <summary>
/// Los modulos que forman el programa, en el orden en que se migran e inician.
/// </summary>
public static class Modulos
{
    public static IReadOnlyList<Modulo> Todos { get; } =
    [
        new Modulo("PuntoDeVenta", typeof(Evdero.PuntoDeVenta.Infrastructure.Persistencia.PosDbContext),
            [typeof(Evdero.PuntoDeVenta.Domain.Cuenta).Assembly, typeof(Evdero.PuntoDeVenta.Application.Servicios.GuardiaPos).Assembly,
                typeof(Evdero.PuntoDeVenta.Infrastructure.Persistencia.PosDbContext).Assembly],
            Registrar: s => s.AddSingleton<Func<Evdero.PuntoDeVenta.Application.Puertos.ConfiguracionImpresoraDto,
                Evdero.SharedKernel.Result<Evdero.PuntoDeVenta.Application.Puertos.IImpresoraTicket>>>(
                Evdero.PuntoDeVenta.Infrastructure.Impresion.FabricaImpresoraTicket.Crear),
            Configuraciones: [typeof(Evdero.PuntoDeVenta.Application.Configuracion.ConfiguracionPos)]),
    ];
}
