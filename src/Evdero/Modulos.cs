namespace Evdero;

/// <summary>
/// Los modulos que forman el programa, en el orden en que se migran e inician.
/// </summary>
public static class Modulos
{
    public static IReadOnlyList<Modulo> Todos { get; } =
    [
        new Modulo("Facturacion", typeof(Evdero.Facturacion.Infrastructure.Persistencia.FacturacionDbContext),
            [typeof(Evdero.Facturacion.Domain.ComprobanteElectronico).Assembly,
             typeof(Evdero.Facturacion.Application.Puertos.IProveedorFiscal).Assembly,
             typeof(Evdero.Facturacion.Infrastructure.Persistencia.FacturacionDbContext).Assembly],
            Registrar: Evdero.Facturacion.Infrastructure.RegistroFacturacion.Registrar,
            Configuraciones: [typeof(Evdero.Facturacion.Application.Configuracion.ConfiguracionFiscal)]),
    ];
}
