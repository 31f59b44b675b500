namespace Evdero;

/// <summary>
/// Los modulos que forman el programa, en el orden en que se migran e inician.
/// </summary>
public static class Modulos
{
    public static IReadOnlyList<Modulo> Todos { get; } =
    [
        new Modulo("Suscripciones", typeof(Suscripciones.Infrastructure.Persistencia.SuscripcionesDbContext),
            [typeof(Suscripciones.Domain.CuentaVinculada).Assembly,
             typeof(Suscripciones.Application.Configuracion.ConfiguracionSuscripciones).Assembly,
             typeof(Suscripciones.Infrastructure.Persistencia.SuscripcionesDbContext).Assembly],
            Registrar: Adaptadores.ProveedoresSuscripciones.Registrar,
            Configuraciones: [typeof(Suscripciones.Application.Configuracion.ConfiguracionSuscripciones)]),
    ];
}
