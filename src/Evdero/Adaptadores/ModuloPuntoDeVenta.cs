using Evdero.Caja.Application.Features.RegistrarCobro;
using Evdero.Caja.Domain;
using Evdero.PuntoDeVenta.Application.Features.CobrarCuenta;
using Evdero.PuntoDeVenta.Application.Features.ReabrirCuenta;
using Evdero.PuntoDeVenta.Application.Features.SembrarAreasPorDefecto;
using Evdero.PuntoDeVenta.Application.Puertos;
using Evdero.PuntoDeVenta.Infrastructure.Impresion;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Sesion;
using Microsoft.Extensions.DependencyInjection;

namespace Evdero.Adaptadores;

/// <summary>
/// PuntoDeVenta en el programa: la fabrica de impresoras de tiquetes y lo que el programa entrega tras sus comandos
/// y los de otros modulos: una sucursal nueva recibe el salon por defecto; el cobro de una cuenta pasa a Caja, que
/// registra los pasivos de su 10 % de servicio, y su reapertura los anula.
/// </summary>
public static class ModuloPuntoDeVenta
{
    public static void Registrar(IServiceCollection servicios)
    {
        servicios.AddSingleton<Func<ConfiguracionImpresoraDto, Result<IImpresoraTicket>>>(FabricaImpresoraTicket.Crear);
        servicios.AddSingleton(new Reaccion("CrearSucursal", (sp, creada, ct) => sp.GetRequiredService<SembrarAreasPorDefectoHandler>()
            .Handle(new(sp.GetRequiredService<IContextoSesion>().TenantId!.Value, ((Result<Ulid>)creada).Valor), ct)));
        servicios.AddSingleton(new Reaccion("CobrarCuenta", async (sp, cobro, ct) =>
            await sp.GetRequiredService<RegistrarCobroHandler>().Handle(ACobroCaja(((Result<CuentaCobradaEvento>)cobro).Valor!), ct)));
        servicios.AddSingleton(new Reaccion("ReabrirCuenta", async (sp, reapertura, ct) =>
            await sp.GetRequiredService<RevertirCobroHandler>().Handle(ARevertirCaja(((Result<CuentaReabiertaEvento>)reapertura).Valor!), ct)));
    }

    private static RegistrarCobroCommand ACobroCaja(CuentaCobradaEvento cobro) => new(
        cobro.TenantId, cobro.SucursalId, cobro.TurnoCajaId, cobro.CuentaId,
        new Dinero(cobro.Totales.SumaServicio, cobro.Moneda),
        [.. cobro.Pagos.Select(p => new PagoCobro((MedioPagoCaja)p.MedioPago, p.MontoEquivalente))],
        cobro.OcurrioEn);

    private static RevertirCobroCommand ARevertirCaja(CuentaReabiertaEvento reapertura) => new(reapertura.TenantId, reapertura.CuentaId);
}
