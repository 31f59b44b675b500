using Evdero.Administracion.Application.Configuracion;
using Evdero.Administracion.Application.Features.CrearPermiso;
using Evdero.Administracion.Application.Features.CrearUsuario;
using Evdero.Administracion.Application.Features.SembrarPermisos;
using Evdero.Administracion.Application.Puertos;
using Evdero.Administracion.Domain;
using Evdero.Administracion.Infrastructure.Persistencia;
using Evdero.Administracion.Infrastructure.Sesion;
using Evdero.SharedKernel.Sesion;
using Microsoft.Extensions.DependencyInjection;

namespace Evdero;

/// <summary>
/// Los modulos que forman el programa, en el orden en que se migran e inician.
/// </summary>
public static class Modulos
{
    public static IReadOnlyList<Modulo> Todos { get; } =
    [
        new Modulo("Administracion", typeof(AdministracionDbContext),
            [typeof(Usuario).Assembly, typeof(CrearUsuarioHandler).Assembly, typeof(AdministracionDbContext).Assembly],
            Registrar: s =>
            {
                // Una sola sesion por ejecucion: la que abre AutenticarUsuario es la que leen los demas modulos.
                s.AddSingleton<ContextoSesionActual>();
                s.AddSingleton<IGestorContextoSesion>(sp => sp.GetRequiredService<ContextoSesionActual>());
                s.AddSingleton<IContextoSesion>(sp => sp.GetRequiredService<ContextoSesionActual>());
            },
            AlIniciar: async (sp, ct) =>
            {
                await sp.GetRequiredService<SembrarPermisosAdministracionHandler>().Handle(ct);
                foreach (var (codigo, descripcion, modulo) in CatalogoPermisos.Definiciones)
                    await sp.GetRequiredService<CrearPermisoHandler>().Handle(new CrearPermisoCommand(codigo, descripcion, modulo), ct);
            },
            Configuraciones: [typeof(ConfiguracionAdministracion)]),
        new Modulo("MultiSucursal", typeof(MultiSucursal.Infrastructure.Persistencia.MultiSucursalDbContext),
            [typeof(MultiSucursal.Domain.Sucursal).Assembly, typeof(MultiSucursal.Application.Features.CrearSucursal.CrearSucursalHandler).Assembly,
             typeof(MultiSucursal.Infrastructure.Persistencia.MultiSucursalDbContext).Assembly]),
        new Modulo("PuntoDeVenta", typeof(Evdero.PuntoDeVenta.Infrastructure.Persistencia.PosDbContext),
            [typeof(Evdero.PuntoDeVenta.Domain.Cuenta).Assembly, typeof(Evdero.PuntoDeVenta.Application.Servicios.GuardiaPos).Assembly,
                typeof(Evdero.PuntoDeVenta.Infrastructure.Persistencia.PosDbContext).Assembly],
            Registrar: s =>
            {
                s.AddSingleton<Func<Evdero.PuntoDeVenta.Application.Puertos.ConfiguracionImpresoraDto,
                    Evdero.SharedKernel.Result<Evdero.PuntoDeVenta.Application.Puertos.IImpresoraTicket>>>(
                    Evdero.PuntoDeVenta.Infrastructure.Impresion.FabricaImpresoraTicket.Crear);
                // Una sucursal nueva recibe el salon por defecto.
                s.AddSingleton(new Reaccion("CrearSucursal", (sp, r, ct) => sp.GetRequiredService<Evdero.PuntoDeVenta.Application.Features.SembrarAreasPorDefecto.SembrarAreasPorDefectoHandler>()
                    .Handle(new(sp.GetRequiredService<IContextoSesion>().TenantId!.Value, ((Evdero.SharedKernel.Result<Ulid>)r).Valor), ct)));
            },
            Configuraciones: [typeof(Evdero.PuntoDeVenta.Application.Configuracion.ConfiguracionPos)]),
    ];
}
