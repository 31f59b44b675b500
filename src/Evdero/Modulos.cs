namespace Evdero;

/// <summary>
/// Los modulos que forman el programa, en el orden en que se migran e inician.
/// </summary>
public static class Modulos
{
    public static IReadOnlyList<Modulo> Todos { get; } =
    [
        new Modulo("Notificaciones", typeof(Notificaciones.Infrastructure.Persistencia.NotificacionesDbContext),
            [typeof(Notificaciones.Domain.NotificacionSaliente).Assembly,
             typeof(Notificaciones.Application.Configuracion.ConfiguracionCorreoSaliente).Assembly,
             typeof(Notificaciones.Infrastructure.Persistencia.NotificacionesDbContext).Assembly],
            Registrar: Adaptadores.ModuloNotificaciones.Registrar,
            AlIniciar: Adaptadores.ModuloNotificaciones.IniciarAsync,
            Configuraciones: [typeof(Notificaciones.Application.Configuracion.ConfiguracionCorreoSaliente)]),
    ];
}
