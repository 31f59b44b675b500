using Evdero.Comandos;
using Evdero.Facturacion.Application.Configuracion;
using Evdero.Facturacion.Domain.Repositorios;
using Evdero.PuntoDeVenta.Application.Features.CobrarCuenta;
using Evdero.PuntoDeVenta.Application.Puertos;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Configuracion;
using Microsoft.Extensions.DependencyInjection;

namespace Evdero.Adaptadores;

/// <summary>
/// Facturacion junto a PuntoDeVenta: al cobrar una cuenta se emite su comprobante (si la caja de la sesion es una
/// terminal fiscal), y la impresora de tiquetes de cada caja es la de su terminal fiscal.
/// </summary>
public static class FacturacionPuntoDeVenta
{
    public static void Registrar(IServiceCollection servicios)
    {
        servicios.AddSingleton(new Reaccion("CobrarCuenta", async (sp, cobro, ct) =>
        {
            var evento = ((Result<CuentaCobradaEvento>)cobro).Valor;
            var emitido = await sp.GetRequiredService<FacturarCuentaHandler>().Handle(new FacturarCuentaCommand(evento.CuentaId), ct);
            // Una caja que no es terminal fiscal cobra sin comprobante electronico.
            return emitido is { EsFallido: true, Error.Codigo: "FACTURACION.TERMINAL_NO_REGISTRADA" } ? Result.Exitoso() : emitido;
        }));
    }
}

/// <summary>La impresora de tiquetes de una caja: la de su terminal fiscal, con los datos del emisor.</summary>
public sealed class ProveedorConfiguracionImpresoraFacturacion(IPuntoEmisionFiscalRepository puntos, IProveedorConfiguracion configuracion)
    : IProveedorConfiguracionImpresora
{
    public async Task<Result<ConfiguracionImpresoraDto>> ObtenerAsync(Ulid tenantId, Ulid sucursalId, Ulid terminalId, CancellationToken ct)
    {
        var terminal = (await puntos.ObtenerPorSucursalAsync(tenantId, sucursalId, ct))?.Terminales.FirstOrDefault(t => t.TerminalId == terminalId);
        if (terminal is null)
            return Result.Fallido<ConfiguracionImpresoraDto>("FACTURACION.TERMINAL_NO_REGISTRADA", "Esta caja no está registrada como terminal fiscal.");

        var cfg = configuracion.Obtener<ConfiguracionFiscal>(new ContextoConfiguracion(tenantId, sucursalId));
        var i = terminal.Impresora;
        return Result.Exitoso(new ConfiguracionImpresoraDto(i.TipoConexion.ToString(), i.PuertoUsb, i.DireccionIp, i.PuertoRed,
            i.NombreImpresoraWindows, i.ColumnasPapel,
            string.IsNullOrWhiteSpace(cfg.NombreComercialEmisor) ? cfg.NombreLegalEmisor : cfg.NombreComercialEmisor,
            cfg.NumeroIdentificacionEmisor,
            string.IsNullOrWhiteSpace(cfg.OtrasSenasEmisor) ? null : cfg.OtrasSenasEmisor,
            string.IsNullOrWhiteSpace(cfg.TelefonoEmisor) ? null : cfg.TelefonoEmisor));
    }
}
