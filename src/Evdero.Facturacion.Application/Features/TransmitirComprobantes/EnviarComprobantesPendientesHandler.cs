using Evdero.Facturacion.Application.Configuracion;
using Evdero.Facturacion.Application.Features.EmitirComprobante;
using Evdero.Facturacion.Application.Puertos;
using Evdero.Facturacion.Domain;
using Evdero.Facturacion.Domain.Repositorios;
using Evdero.SharedKernel;
using Evdero.SharedKernel.Configuracion;
using Evdero.SharedKernel.Sesion;

namespace Evdero.Facturacion.Application.Features.TransmitirComprobantes;

/// <summary>Cuántos comprobantes se trabajaron en una pasada y cuántos fallaron.</summary>
public sealed record PasadaFiscalDto(int Procesados, int Fallidos);

/// <summary>
/// Trabajo de envío: firma los que quedaron generados sin firmar (el que aún no se puede firmar queda así), luego
/// transmite a Hacienda los comprobantes firmados (los más viejos primero) y los que fallaron antes, cuando ya se
/// cumplió su espera (que se duplica con cada intento). Una falla cuenta un intento.
/// </summary>
public sealed class EnviarComprobantesPendientesHandler(
    IComprobanteElectronicoRepository comprobantes,
    FirmaComprobante firma,
    IXmlComprobanteFirmadoRepository xmls,
    IProveedorFiscal proveedor,
    IProveedorConfiguracion configuracion,
    IContextoSesion sesion,
    TimeProvider reloj)
{
    internal const int Lote = 20;

    public async Task<Result<PasadaFiscalDto>> Handle(CancellationToken ct)
    {
        if (!sesion.HaySesionActiva || sesion.TenantId is not { } tenant)
            return Result.Exitoso(new PasadaFiscalDto(0, 0));

        foreach (var generado in await comprobantes.ListarPendientesDeFirmaAsync(tenant, Lote, ct))
            await firma.FirmarAsync(generado, ct);

        var cfg = configuracion.Obtener<ConfiguracionFiscal>(new ContextoConfiguracion(tenant, sesion.SucursalId));
        var ahora = reloj.GetUtcNow();
        var pendientes = await comprobantes.ListarPendientesDeEnvioAsync(tenant, ahora,
            TimeSpan.FromSeconds(cfg.EsperaBaseReintentoSegundos), TimeSpan.FromSeconds(cfg.EsperaMaximaReintentoSegundos), Lote, ct);

        var fallidos = 0;
        foreach (var comprobante in pendientes)
        {
            var xml = await xmls.ObtenerXmlPorComprobanteAsync(tenant, comprobante.Id, ct);
            comprobante.MarcarEnCola();
            comprobante.MarcarTransmitiendo(ahora);
            var envio = await proveedor.EmitirAsync(
                new SolicitudEmision(new ContextoFiscal(tenant, comprobante.SucursalId), comprobante.ClaveNumerica.Valor, xml), ct);
            if (envio.EsFallido)
            {
                comprobante.RegistrarIntentoFallido();
                fallidos++;
            }

            await comprobantes.GuardarCambiosAsync(ct);
        }

        return Result.Exitoso(new PasadaFiscalDto(pendientes.Count, fallidos));
    }
}

/// <summary>
/// Trabajo de consulta: pregunta a Hacienda por los comprobantes transmitidos; aceptados o rechazados, guarda su
/// respuesta. Los que siguen en proceso se consultan en la próxima pasada.
/// </summary>
public sealed class ConsultarComprobantesPendientesHandler(
    IComprobanteElectronicoRepository comprobantes,
    IRespuestaHaciendaRepository respuestas,
    IProveedorFiscal proveedor,
    IContextoSesion sesion,
    TimeProvider reloj)
{
    public async Task<Result<PasadaFiscalDto>> Handle(CancellationToken ct)
    {
        if (!sesion.HaySesionActiva || sesion.TenantId is not { } tenant)
            return Result.Exitoso(new PasadaFiscalDto(0, 0));

        var pendientes = await comprobantes.ListarPendientesDeConsultaAsync(tenant, EnviarComprobantesPendientesHandler.Lote, ct);
        int resueltos = 0, fallidos = 0;
        foreach (var comprobante in pendientes)
        {
            var consulta = await proveedor.ConsultarEstadoAsync(new ContextoFiscal(tenant, comprobante.SucursalId), comprobante.ClaveNumerica.Valor, ct);
            if (consulta.EsFallido)
            {
                fallidos++;
                continue;
            }

            var r = consulta.Valor;
            var marcado = r.Estado switch
            {
                EstadoTransmisionFiscal.Aceptado => comprobante.MarcarAceptado(),
                EstadoTransmisionFiscal.Rechazado => comprobante.MarcarRechazadoPorHacienda(r.DetalleMensaje ?? "Rechazado por Hacienda."),
                _ => null,
            };
            if (marcado is not { EsExitoso: true })
                continue;

            var respuesta = RespuestaHacienda.Crear(comprobante.Id, tenant, r.XmlRespuesta ?? [], r.CodigoMensaje, r.EstadoMensaje, r.DetalleMensaje, reloj.GetUtcNow());
            if (respuesta.EsExitoso)
                await respuestas.AgregarAsync(respuesta.Valor, ct);
            await comprobantes.GuardarCambiosAsync(ct);
            resueltos++;
        }

        return Result.Exitoso(new PasadaFiscalDto(resueltos, fallidos));
    }
}
