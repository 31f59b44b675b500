using Evdero.PuntoDeVenta.Application.Features.SembrarAreasPorDefecto;
using Evdero.PuntoDeVenta.Application.Puertos;
using Evdero.PuntoDeVenta.Infrastructure.Impresion;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Sesion;
using Microsoft.Extensions.DependencyInjection;

namespace Evdero.Adaptadores;

/// <summary>
/// PuntoDeVenta en el programa: la fabrica de impresoras de tiquetes y lo que el programa entrega tras sus comandos
/// y los de otros modulos (una sucursal nueva recibe el salon por defecto).
/// </summary>
public static class ModuloPuntoDeVenta
{
    public static void Registrar(IServiceCollection servicios)
    {
        servicios.AddSingleton<Func<ConfiguracionImpresoraDto, Result<IImpresoraTicket>>>(FabricaImpresoraTicket.Crear);
        servicios.AddSingleton(new Reaccion("CrearSucursal", (sp, creada, ct) => sp.GetRequiredService<SembrarAreasPorDefectoHandler>()
            .Handle(new(sp.GetRequiredService<IContextoSesion>().TenantId!.Value, ((Result<Ulid>)creada).Valor), ct)));
    }
}
