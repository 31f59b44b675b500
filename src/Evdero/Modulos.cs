namespace Evdero;

/// <summary>
/// Los modulos que forman el programa, en el orden en que se migran e inician.
/// </summary>
public static class Modulos
{
    public static IReadOnlyList<Modulo> Todos { get; } =
    [
        new Modulo("Crm", typeof(Crm.Infrastructure.Persistencia.CrmDbContext),
            [typeof(Crm.Domain.Cliente).Assembly,
             typeof(Crm.Application.Servicios.GuardiaCrm).Assembly,
             typeof(Crm.Infrastructure.Persistencia.CrmDbContext).Assembly],
            Configuraciones: [typeof(Crm.Application.Configuracion.ConfiguracionCrm)]),
    ];
}
