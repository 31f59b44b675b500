/*
 * Update-feed settings: the feed address, how often in minutes it is polled (60 by default) and a
 * switch that stops both checking and downloading. Each is an init-only option marked
 * Preferencial, so an instance keeps its values once built.
 */
namespace Evdero.SharedKernel.Configuracion;

public sealed class ConfiguracionActualizaciones
{
    [OpcionConfiguracion(NivelConfiguracion.Preferencial,
        Descripcion = "URL del feed de actualizaciones en Cloudflare Workers")]
    public string FeedUrl { get; init; } =
        "https://actualizaciones-relay.example/actualizaciones";

    [OpcionConfiguracion(NivelConfiguracion.Preferencial,
        Descripcion = "Cada cuántos minutos se consulta el feed en busca de una versión nueva")]
    public int IntervaloConsultaMinutos { get; init; } = 60;

    [OpcionConfiguracion(NivelConfiguracion.Preferencial,
        Descripcion = "Si está apagado, la terminal no consulta ni descarga actualizaciones")]
    public bool ActualizacionesAutomaticas { get; init; } = true;
}
