/*
 * Wires outgoing mail into the program and runs a background loop that repeatedly finds tenants
 * with pending or failed notifications. For each such tenant it processes the queue whenever that
 * tenant's own interval has elapsed. Registrar must run before IniciarAsync, which starts the loop
 * and returns at once. Each round reads the tenants in a fresh scope, then uses one scope per
 * tenant for its configuration and handler. The round then sleeps for the shortest time until any
 * tenant is due, capped by the default interval. The due times live in a dictionary that only the
 * loop task touches.
 */
using Evdero.Notificaciones.Application.Configuracion;
using Evdero.Notificaciones.Application.Features.ProcesarColaNotificaciones;
using Evdero.Notificaciones.Application.Puertos;
using Evdero.Notificaciones.Domain;
using Evdero.Notificaciones.Infrastructure.Correo;
using Evdero.Notificaciones.Infrastructure.Persistencia;
using Evdero.SharedKernel.Configuracion;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace Evdero.Adaptadores;

/// <summary>
/// Notificaciones en el programa: el transporte de correo segun <c>cuentacentral.json</c> (<c>{"Url":"..."}</c>: el
/// relay de correo de Evdero esta en la Cuenta Central; sin el archivo, <see cref="EnviadorCorreoSinConfigurar"/>),
/// y la cola de correos despachada en segundo plano cada <see cref="ConfiguracionCorreoSaliente.IntervaloColaSegundos"/>.
/// </summary>
public static class ModuloNotificaciones
{
    public static void Registrar(IServiceCollection servicios)
    {
        servicios.AddLogging();
        servicios.AddScoped<IProveedorTokenTenant, ProveedorTokenTenantSuscripciones>();
        // Chosen each time a scope resolves the sender. When cuentacentral.json exists, the relay
        // sender is built with the tenant-token provider; otherwise the unconfigured sender is
        // used.
        servicios.AddScoped<IEnviadorCorreo>(sp =>
            ProveedoresSuscripciones.ClienteCuentaCentral(sp) is { } http
                ? new EnviadorCorreoRelayEvdero(
                    http, sp.GetRequiredService<IProveedorTokenTenant>(), sp.GetRequiredService<ILogger<EnviadorCorreoRelayEvdero>>())
                : new EnviadorCorreoSinConfigurar());
        // Singleton, so the due-time dictionary and the cancellation source last for the program's
        // lifetime, and disposing the container calls Dispose, which stops the loop.
        servicios.AddSingleton<ColaNotificacionesEnSegundoPlano>();
    }

    public static Task IniciarAsync(IServiceProvider sp, CancellationToken ct)
    {
        sp.GetRequiredService<ColaNotificacionesEnSegundoPlano>().Iniciar();
        return Task.CompletedTask;
    }
}

/// <summary>
/// Despacha en segundo plano la cola de cada tenant que tiene correos por enviar, una vez por intervalo del tenant,
/// con el mismo handler que el comando <c>ProcesarColaNotificaciones</c>. Se detiene al cerrarse el programa.
/// </summary>
public sealed partial class ColaNotificacionesEnSegundoPlano(
    IServiceProvider proveedor, TimeProvider reloj, CerrojoTrabajos cerrojo, ILogger<ColaNotificacionesEnSegundoPlano> log) : IDisposable
{
    /// <summary>
    /// Cancelled by Dispose; the loop, its queries, its handler calls and its delays all observe
    /// this token.
    /// </summary>
    private readonly CancellationTokenSource _detener = new();
    /// <summary>
    /// Next time each tenant's queue may be processed. A tenant that is not yet here gets processed
    /// the first time it is seen.
    /// </summary>
    private readonly Dictionary<Ulid, DateTimeOffset> _proximoCiclo = [];

    /// <summary>
    /// The task is discarded on purpose; the loop catches its own failures instead of surfacing
    /// them to the caller.
    /// </summary>
    public void Iniciar() => _ = Task.Run(() => EjecutarAsync(_detener.Token));

    public void Dispose() => _detener.Cancel();

    private async Task EjecutarAsync(CancellationToken ct)
    {
        while (!ct.IsCancellationRequested)
        {
            // The starting wait for each round is the default interval of a fresh
            // ConfiguracionCorreoSaliente, not any tenant's value, and tenant due times can only
            // shorten it.
            var espera = TimeSpan.FromSeconds(new ConfiguracionCorreoSaliente().IntervaloColaSegundos);
            try
            {
                foreach (var tenantId in await TenantsConCorreosPorEnviarAsync(ct))
                {
                    using var alcance = proveedor.CreateScope();
                    var intervalo = TimeSpan.FromSeconds(alcance.ServiceProvider.GetRequiredService<IProveedorConfiguracion>()
                        .Obtener<ConfiguracionCorreoSaliente>(new ContextoConfiguracion(tenantId)).IntervaloColaSegundos);
                    var ahora = reloj.GetUtcNow();
                    // Processes the queue when the tenant has no recorded time or its due time has
                    // arrived.
                    if (!_proximoCiclo.TryGetValue(tenantId, out var proximo) || proximo <= ahora)
                    {
                        await cerrojo.EjecutarAsync(() => alcance.ServiceProvider.GetRequiredService<ProcesarColaNotificacionesHandler>()
                            .Handle(new ProcesarColaNotificacionesCommand(tenantId), ct), ct);
                        // The next due time counts from the start of this cycle, not from its end.
                        // For example, with a 30 s interval it is t+30 s even if processing took 5
                        // s.
                        proximo = _proximoCiclo[tenantId] = ahora + intervalo;
                    }

                    // Keeps the smallest wait. With a 60 s starting wait and one tenant due 20 s
                    // from now, the loop sleeps 20 s.
                    espera = TimeSpan.FromTicks(Math.Min(espera.Ticks, (proximo - ahora).Ticks));
                }

                // Both the due checks and the sleep take their time from reloj.
                await Task.Delay(espera, reloj, ct);
            }
            catch (Exception ex) when (!ct.IsCancellationRequested)
            {
                // After a failed round, the error is logged and the loop waits the same espera.
                // ContinueWith swallows the cancellation a Dispose during that wait would raise,
                // so the while condition ends the loop instead.
                LogCicloFallido(log, ex);
                await Task.Delay(espera, reloj, ct).ContinueWith(_ => { }, TaskScheduler.Default);
            }
            catch (Exception) when (ct.IsCancellationRequested)
            {
                // Cancellation during a query, a handler or a delay ends the loop quietly.
                return;
            }
        }
    }

    private async Task<List<Ulid>> TenantsConCorreosPorEnviarAsync(CancellationToken ct)
    {
        using var alcance = proveedor.CreateScope();
        // Distinct tenants with at least one pending or failed notification. Retry waits are not
        // checked here, so a tenant whose messages are all still in backoff is still listed.
        return await alcance.ServiceProvider.GetRequiredService<NotificacionesDbContext>().NotificacionesSalientes
            .Where(n => n.Estado == EstadoNotificacion.Pendiente || n.Estado == EstadoNotificacion.EnError)
            .Select(n => n.TenantId).Distinct().ToListAsync(ct);
    }

    /// <summary>
    /// Source-generated log call; the message has no placeholders and carries the exception.
    /// </summary>
    [LoggerMessage(Level = LogLevel.Error, Message = "Fallo un ciclo de la cola de correos")]
    private static partial void LogCicloFallido(ILogger logger, Exception ex);
}
