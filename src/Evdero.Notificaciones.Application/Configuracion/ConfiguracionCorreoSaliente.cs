/*
 * Holds the host-level settings for the outgoing mail notification queue. Each property carries
 * OpcionConfiguracion with its level and description, and init-only setters fix the values once
 * the object is built.
 */
using Evdero.SharedKernel.Configuracion;

namespace Evdero.Notificaciones.Application.Configuracion;

/// <summary>
/// Opciones de cola y backoff del despachador de notificaciones por correo.
/// </summary>
public sealed class ConfiguracionCorreoSaliente
{
    [OpcionConfiguracion(
        NivelConfiguracion.Host,
        Descripcion = "Intervalo en segundos entre ciclos de la cola de notificaciones")]
    public int IntervaloColaSegundos { get; init; } = 60;

    /// <summary>
    /// With the defaults, one batch per cycle holds at most 20 notifications, so each 60-second
    /// cycle takes up to 20.
    /// </summary>
    [OpcionConfiguracion(
        NivelConfiguracion.Host,
        Descripcion = "Tamaño máximo de lote por ciclo de la cola de notificaciones")]
    public int TamanoLoteCola { get; init; } = 20;

    /// <summary>
    /// Used with the cap below: at the defaults of 60 and 3600, no retry wait exceeds one hour.
    /// </summary>
    [OpcionConfiguracion(
        NivelConfiguracion.Host,
        Descripcion = "Base en segundos del backoff exponencial de reintentos de envío")]
    public int BackoffBaseSegundos { get; init; } = 60;

    [OpcionConfiguracion(
        NivelConfiguracion.Host,
        Descripcion = "Tope en segundos del backoff exponencial de reintentos de envío")]
    public int BackoffMaximoSegundos { get; init; } = 3600;
}
