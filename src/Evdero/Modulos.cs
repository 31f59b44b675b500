/*
 * Lists every module with its DbContext type, the assemblies that Composicion scans for handlers
 * and single implementations, and, where given, its own service registrations, a start-up hook and
 * its configuration types. The list order is the order in which Composicion.Crear registers the
 * modules and IniciarAsync migrates them and runs their hooks. All migrations finish before the
 * first hook runs, so a hook can use every module's tables. Each hook can also count on the hooks
 * of earlier modules having already run.
 */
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
    /// <summary>
    /// Arguments are positional up to the assembly list, then named. A module's assembly list must
    /// contain every assembly that holds its handlers and the sole implementations of the
    /// interfaces they take. An implementation in an unlisted assembly is not found by convention,
    /// so the interface stays unregistered and the handler fails when resolved. Listing an assembly
    /// under two modules is harmless because Composicion removes duplicates. A Registrar that adds
    /// a service type, such as the HTTP client for IProveedorCabys, runs before the convention
    /// pass. The convention pass therefore skips that type and keeps the module's registration.
    /// </summary>
    public static IReadOnlyList<Modulo> Todos { get; } =
    [
        new Modulo("Administracion", typeof(AdministracionDbContext),
            [typeof(Usuario).Assembly, typeof(CrearUsuarioHandler).Assembly, typeof(AdministracionDbContext).Assembly],
            Registrar: s =>
            {
                // Una sola sesion por ejecucion: la que abre AutenticarUsuario es la que leen los demas modulos.
                s.AddSingleton<ContextoSesionActual>();
                // Both interfaces forward to the one ContextoSesionActual singleton. A change made
                // through IGestorContextoSesion (selecting a cash register, changing branch,
                // closing the session) is therefore seen by everything that reads IContextoSesion.
                // Registering each interface with its own implementation type would give two
                // independent instances. Because these types are registered here, the convention
                // pass skips them, and the scoped handlers receive this shared instance.
                s.AddSingleton<IGestorContextoSesion>(sp => sp.GetRequiredService<ContextoSesionActual>());
                s.AddSingleton<IContextoSesion>(sp => sp.GetRequiredService<ContextoSesionActual>());
            },
            AlIniciar: async (sp, ct) =>
            {
                // Both handlers are resolved from the scope that IniciarAsync opens for this hook,
                // as Composicion's scope validation requires for scoped handlers. They are
                // registered by convention because their names end in Handler and they have a
                // Handle method. Whatever Handle returns is discarded, so only a thrown exception
                // stops start-up.
                await sp.GetRequiredService<SembrarPermisosAdministracionHandler>().Handle(ct);
                // Definiciones yields (code, description, module) triples, each sent as one
                // CrearPermisoCommand. This loop runs on every start, so it also meets permissions
                // created on earlier starts.
                foreach (var (codigo, descripcion, modulo) in CatalogoPermisos.Definiciones)
                    await sp.GetRequiredService<CrearPermisoHandler>().Handle(new CrearPermisoCommand(codigo, descripcion, modulo), ct);
            },
            Configuraciones: [typeof(ConfiguracionAdministracion)]),
        new Modulo("MultiSucursal", typeof(MultiSucursal.Infrastructure.Persistencia.MultiSucursalDbContext),
            [typeof(MultiSucursal.Domain.Sucursal).Assembly, typeof(MultiSucursal.Application.Features.CrearSucursal.CrearSucursalHandler).Assembly,
             typeof(MultiSucursal.Infrastructure.Persistencia.MultiSucursalDbContext).Assembly]),
        new Modulo("Suscripciones", typeof(Suscripciones.Infrastructure.Persistencia.SuscripcionesDbContext),
            [typeof(Suscripciones.Domain.CuentaVinculada).Assembly,
             typeof(Suscripciones.Application.Configuracion.ConfiguracionSuscripciones).Assembly,
             typeof(Suscripciones.Infrastructure.Persistencia.SuscripcionesDbContext).Assembly],
            Registrar: Adaptadores.ProveedoresSuscripciones.Registrar,
            Configuraciones: [typeof(Suscripciones.Application.Configuracion.ConfiguracionSuscripciones)]),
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
        new Modulo("Crm", typeof(Crm.Infrastructure.Persistencia.CrmDbContext),
            [typeof(Crm.Domain.Cliente).Assembly,
             typeof(Crm.Application.Servicios.GuardiaCrm).Assembly,
             typeof(Crm.Infrastructure.Persistencia.CrmDbContext).Assembly],
            Configuraciones: [typeof(Crm.Application.Configuracion.ConfiguracionCrm)]),
        new Modulo("Inventario", typeof(Inventario.Infrastructure.Persistencia.InventarioDbContext),
            [typeof(Inventario.Domain.ProductoVenta).Assembly, typeof(Inventario.Application.Servicios.GuardiaInventario).Assembly, typeof(Inventario.Infrastructure.ServiciosExternos.ClienteCabys).Assembly],
            Registrar: s => s.AddHttpClient<Inventario.Application.Puertos.IProveedorCabys, Inventario.Infrastructure.ServiciosExternos.ClienteCabys>(),
            Configuraciones: [typeof(Inventario.Application.Configuracion.ConfiguracionInventario)]),
        new Modulo("Caja", typeof(Evdero.Caja.Infrastructure.Persistencia.CajaDbContext),
            [typeof(Evdero.Caja.Domain.TurnoCaja).Assembly, typeof(Evdero.Caja.Application.Servicios.GuardiaCaja).Assembly,
             typeof(Evdero.Caja.Infrastructure.Persistencia.CajaDbContext).Assembly],
            Configuraciones: [typeof(Evdero.Caja.Application.Configuracion.ConfiguracionCaja)]),
        new Modulo("PuntoDeVenta", typeof(PuntoDeVenta.Infrastructure.Persistencia.PosDbContext),
            [typeof(PuntoDeVenta.Domain.Cuenta).Assembly, typeof(PuntoDeVenta.Application.Servicios.GuardiaPos).Assembly,
             typeof(PuntoDeVenta.Infrastructure.Persistencia.PosDbContext).Assembly],
            Registrar: Adaptadores.ModuloPuntoDeVenta.Registrar,
            Configuraciones: [typeof(PuntoDeVenta.Application.Configuracion.ConfiguracionPos)]),
        new Modulo("Facturacion", typeof(Evdero.Facturacion.Infrastructure.Persistencia.FacturacionDbContext),
            [typeof(Evdero.Facturacion.Domain.ComprobanteElectronico).Assembly,
             typeof(Evdero.Facturacion.Application.Puertos.IProveedorFiscal).Assembly,
             typeof(Evdero.Facturacion.Infrastructure.Persistencia.FacturacionDbContext).Assembly],
            Registrar: Adaptadores.ModuloFacturacion.Registrar,
            AlIniciar: Adaptadores.ModuloFacturacion.IniciarAsync,
            Configuraciones: [typeof(Evdero.Facturacion.Application.Configuracion.ConfiguracionFiscal)]),
        new Modulo("Notificaciones", typeof(Notificaciones.Infrastructure.Persistencia.NotificacionesDbContext),
            [typeof(Notificaciones.Domain.NotificacionSaliente).Assembly,
             typeof(Notificaciones.Application.Configuracion.ConfiguracionCorreoSaliente).Assembly,
             typeof(Notificaciones.Infrastructure.Persistencia.NotificacionesDbContext).Assembly],
            Registrar: Adaptadores.ModuloNotificaciones.Registrar,
            AlIniciar: Adaptadores.ModuloNotificaciones.IniciarAsync,
            Configuraciones: [typeof(Notificaciones.Application.Configuracion.ConfiguracionCorreoSaliente)]),
    ];
}
