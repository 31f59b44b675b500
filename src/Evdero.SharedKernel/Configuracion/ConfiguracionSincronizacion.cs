/*
 * Sync relay settings: the relay's base address and the token shared with it. Both are init-only
 * options marked Preferencial, so an instance keeps its values once built.
 */
namespace Evdero.SharedKernel.Configuracion;

public sealed class ConfiguracionSincronizacion
{
    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Descripcion = "URL base del relay de sincronización en Cloudflare Workers (vacío = deshabilitado)")]
    public string RelayUrl { get; init; } =
        "https://sincronizacion-relay.example";

    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Descripcion = "Token compartido con el relay de sincronización (header X-Sincronizacion-Token)")]
    public string RelayToken { get; init; } =
        "";
}
