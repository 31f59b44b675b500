namespace Evdero;

/// <summary>
/// Los modulos que forman el programa, en el orden en que se migran e inician.
/// </summary>
public static class Modulos
{
    public static IReadOnlyList<Modulo> Todos { get; } =
    [
        new Modulo("Caja", typeof(Evdero.Caja.Infrastructure.Persistencia.CajaDbContext),
            [typeof(Evdero.Caja.Domain.TurnoCaja).Assembly, typeof(Evdero.Caja.Application.Servicios.GuardiaCaja).Assembly,
             typeof(Evdero.Caja.Infrastructure.Persistencia.CajaDbContext).Assembly],
            Configuraciones: [typeof(Evdero.Caja.Application.Configuracion.ConfiguracionCaja)]),
    ];
}
