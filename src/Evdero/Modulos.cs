namespace Evdero;

/// <summary>
/// Los modulos que forman el programa, en el orden en que se migran e inician.
/// </summary>
public static class Modulos
{
    public static IReadOnlyList<Modulo> Todos { get; } =
    [
        new Modulo("Configuracion", typeof(Configuracion.Infrastructure.Persistencia.ConfiguracionDbContext),
            [typeof(Configuracion.Domain.DefinicionOpcion).Assembly,
             typeof(Configuracion.Application.ClavesConfiguracion).Assembly,
             typeof(Configuracion.Infrastructure.Persistencia.ConfiguracionDbContext).Assembly],
            Registrar: Adaptadores.ModuloConfiguracion.Registrar,
            AlIniciar: Adaptadores.ModuloConfiguracion.IniciarAsync,
            Configuraciones: [typeof(Configuracion.Application.Configuracion.ConfiguracionGlobal),
                typeof(Configuracion.Application.Configuracion.ConfiguracionDiagnostico),
                typeof(SharedKernel.Configuracion.ConfiguracionActualizaciones),
                typeof(SharedKernel.Configuracion.ConfiguracionRespaldo),
                typeof(SharedKernel.Configuracion.ConfiguracionSincronizacion)]),
    ];
}
