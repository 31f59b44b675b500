/*
 * Builds an electronic receipt from a closed account and passes it to EmitirComprobanteHandler.
 * The handler reads the account's lines, the pricing result for each line and its active payments
 * within the session tenant, plus the linked Crm client when there is one. It recomputes each
 * line's amounts with the POS service percentage configured for the account's branch.
 */
using System.Globalization;
using Evdero.Crm.Domain.Repositorios;
using Evdero.Facturacion.Application.Configuracion;
using Evdero.Facturacion.Application.Features.EmitirComprobante;
using Evdero.Facturacion.Domain;
using Evdero.Facturacion.Domain.Repositorios;
using Evdero.PuntoDeVenta.Application.Configuracion;
using Evdero.PuntoDeVenta.Application.Puertos;
using Evdero.PuntoDeVenta.Domain;
using Evdero.PuntoDeVenta.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Configuracion;
using Evdero.SharedKernel.Sesion;

namespace Evdero.Comandos;

/// <summary>
/// Una cuenta cobrada como comprobante electronico: sus lineas (CABYS, tarifa, descuentos, servicio e impuestos
/// adicionales, como los calcula PuntoDeVenta), sus pagos y su cliente (Crm) como receptor. El programa lo hace al
/// cobrar (<see cref="Adaptadores.FacturacionPuntoDeVenta"/>); tambien se escribe para reintentar.
/// </summary>
public sealed record FacturarCuentaCommand(Ulid CuentaId);

public sealed class FacturarCuentaHandler(
    ICuentaRepository cuentas,
    IPagoRepository pagos,
    IClienteRepository clientes,
    IProveedorConfiguracion configuracion,
    EmitirComprobanteHandler emitir,
    IContextoSesion sesion)
{
    public async Task<Result<ComprobanteEmitidoDto>> Handle(FacturarCuentaCommand command, CancellationToken ct)
    {
        if (sesion.TenantId is not { } tenant)
            return Result.Fallido<ComprobanteEmitidoDto>("FACTURACION.SIN_SESION", "No hay una sesión activa.");
        // The lookup is scoped to the session tenant, so an account belonging to another tenant is
        // treated as missing.
        var cuenta = await cuentas.ObtenerConLineasAsync(tenant, command.CuentaId, ct);
        if (cuenta is null || cuenta.Estado != EstadoCuenta.Cerrada)
            return Result.Fallido<ComprobanteEmitidoDto>("FACTURACION.CUENTA_NO_COBRADA", "La cuenta no existe o no está cobrada.");

        // The service percentage is read per branch, so two branches of the same tenant can bill
        // different service.
        var porcentajeServicio = configuracion.Obtener<ConfiguracionPos>(new ContextoConfiguracion(tenant, cuenta.SucursalId)).PorcentajeServicio;
        var lineas = new List<LineaEmision>();
        foreach (var (linea, calculo) in cuenta.ResolverLineasConCalculo())
        {
            var montos = CalculadoraPrecios.CalcularLinea(calculo, porcentajeServicio);
            // Percentage-based additional taxes use this base: for example, SubTotalLinea 1000
            // with Descuento 100 gives a base of 900, and a tax of 10 yields 90.
            var baseConDescuento = montos.SubTotalLinea - montos.Descuento;
            // A tariff code that is not an integer falls back to TarifaGeneral. A fixed additional
            // tax is multiplied by the quantity, so 50 × 3 gives 150. Amounts are rounded to 5
            // decimals.
            lineas.Add(new LineaEmision(linea.CodigoCabys, linea.NombreProducto, linea.Cantidad, linea.PrecioBase.Monto,
                int.TryParse(linea.CodigoTarifaIva, NumberStyles.Integer, CultureInfo.InvariantCulture, out var tarifa) ? (CodigoTarifaIva)tarifa : CodigoTarifaIva.TarifaGeneral,
                linea.UnidadMedidaFiscal, Math.Round(montos.Descuento, 5), montos.Descuento > 0 ? "Descuento aplicado en la cuenta" : null,
                Math.Round(montos.Servicio10, 5),
                [.. linea.ImpuestosAdicionales.Select(i => new ImpuestoAdicionalEmision(
                    (CodigoImpuestoAdicional)int.Parse(i.Codigo, CultureInfo.InvariantCulture),
                    Math.Round(i.TipoCalculo == TipoCalculoImpuestoAdicional.Porcentual ? baseConDescuento * i.Valor / 100m : i.Valor * linea.Cantidad, 5)))]));
        }

        // Only active payments are counted toward the receipt.
        var cobrados = (await pagos.ObtenerPorCuentaAsync(tenant, cuenta.Id, ct))
            .Where(p => p.Estado == EstadoPago.Activo)
            .Select(p => new PagoEmision((MedioPagoFacturacion)p.MedioPago, p.MontoEquivalente.Monto))
            .ToList();

        ReceptorEmision? receptor = null;
        // With no client, or a client that is not found, the receptor stays null. The first
        // economic activity is used when there is one.
        if (cuenta.ClienteId is { } clienteId && await clientes.ObtenerPorIdAsync(tenant, clienteId, ct) is { } cliente)
            receptor = new ReceptorEmision(cliente.NombreLegal, cliente.Identificacion.Tipo, cliente.Identificacion.Numero,
                cliente.CorreoElectronico, cliente.Telefono, cliente.ActividadesEconomicas.FirstOrDefault()?.Codigo, cliente.Ubicacion);

        // The total service is the sum of the already-rounded line amounts, and the service flag
        // is set when any line has service above zero.
        return await emitir.Handle(new EmitirComprobanteCommand(cuenta.Id, lineas, cobrados,
            Math.Round(lineas.Sum(l => l.MontoServicio10), 5), lineas.Any(l => l.MontoServicio10 > 0), receptor), ct);
    }
}
