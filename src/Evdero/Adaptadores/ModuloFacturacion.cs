using Evdero.Facturacion.Application.Configuracion;
using Evdero.Facturacion.Application.Features.TransmitirComprobantes;
using Evdero.Facturacion.Infrastructure;
using Evdero.SharedKernel.Configuracion;
using Evdero.SharedKernel.Sesion;
using Microsoft.Extensions.DependencyInjection;

namespace Evdero.Adaptadores;

/// <summary>
/// Facturacion en el programa: sus registros y, en segundo plano, los trabajos con Hacienda (envio de los
/// firmados, consulta de los transmitidos) cada <see cref="ConfiguracionFiscal.SegundosEntreTrabajos"/> mientras
/// hay una sesion abierta, y el correo de los aceptados y el aviso del plazo vencido; los mismos handlers que los comandos del mismo nombre.
/// </summary>
public static class ModuloFacturacion
{
    public static void Registrar(IServiceCollection servicios)
    {
        RegistroFacturacion.Registrar(servicios);
        FacturacionPuntoDeVenta.Registrar(servicios);
        servicios.AddSingleton<TrabajosFiscalesEnSegundoPlano>();
    }

    public static Task IniciarAsync(IServiceProvider sp, CancellationToken ct)
    {
        sp.GetRequiredService<TrabajosFiscalesEnSegundoPlano>().Iniciar();
        return Task.CompletedTask;
    }
}

public sealed class TrabajosFiscalesEnSegundoPlano(IServiceProvider proveedor, IContextoSesion sesion, CerrojoTrabajos cerrojo) : IDisposable
{
    private readonly CancellationTokenSource _detener = new();

    /// <summary>
    /// The loop is not awaited. Each call starts another loop that shares the same token.
    /// </summary>
    public void Iniciar() => _ = Task.Run(() => EjecutarAsync(_detener.Token));

    /// <summary>
    /// Cancelling ends the loop at its next check or delay.
    /// </summary>
    public void Dispose() => _detener.Cancel();

    private async Task EjecutarAsync(CancellationToken ct)
    {
        while (!ct.IsCancellationRequested)
        {
            // This default interval is used when there is no session, or when reading the tenant
            // configuration throws.
            var segundos = new ConfiguracionFiscal().SegundosEntreTrabajos;
            try
            {
                // Without an open session and a tenant, the cycle only waits.
                if (sesion is { HaySesionActiva: true, TenantId: { } tenant })
                {
                    // A new scope each cycle keeps scoped services from living past one cycle.
                    using var alcance = proveedor.CreateScope();
                    segundos = alcance.ServiceProvider.GetRequiredService<IProveedorConfiguracion>()
                        .Obtener<ConfiguracionFiscal>(new ContextoConfiguracion(tenant, sesion.SucursalId)).SegundosEntreTrabajos;
                    // The steps run in this order, each passed to cerrojo separately. An exception
                    // in any step skips the rest of this cycle.
                    await cerrojo.EjecutarAsync(() => alcance.ServiceProvider.GetRequiredService<EnviarComprobantesPendientesHandler>().Handle(ct), ct);
                    await cerrojo.EjecutarAsync(() => alcance.ServiceProvider.GetRequiredService<ConsultarComprobantesPendientesHandler>().Handle(ct), ct);
                    await cerrojo.EjecutarAsync(() => alcance.ServiceProvider.GetRequiredService<NotificarComprobantesAceptadosHandler>().Handle(ct), ct);
                    await cerrojo.EjecutarAsync(() => alcance.ServiceProvider.GetRequiredService<AvisarPlazoVencidoHandler>().Handle(ct), ct);
                }

                // Zero or negative seconds become 1, so the loop never runs without a pause.
                await Task.Delay(TimeSpan.FromSeconds(Math.Max(1, segundos)), ct);
            }
            catch (OperationCanceledException) when (ct.IsCancellationRequested)
            {
                // Only cancellation of this loop's own token ends it. Other cancellations fall to
                // the general catch and are retried.
                return;
            }
            catch (ObjectDisposedException)
            {
                return;
            }
            catch (Exception ex)
            {
                // Un ciclo fallido (base ocupada, Hacienda caida) no detiene los siguientes.
                Console.Error.WriteLine($"Trabajos fiscales: {ex.GetType().Name}: {ex.Message}");
                // ContinueWith absorbs the cancellation of this wait, so stopping during a pause
                // exits through the while check.
                await Task.Delay(TimeSpan.FromSeconds(Math.Max(1, segundos)), ct).ContinueWith(_ => { }, CancellationToken.None);
            }
        }
    }
}
