/*
 * Holds branch-scoped preferential settings for the personal PIN and for lockout after failed
 * attempts, with defaults of a PIN length of 4, 5 attempts and 5 minutes.
 */
using Evdero.SharedKernel.Configuracion;

namespace Evdero.Administracion.Application.Configuracion;

/// <summary>
/// Configuración del módulo de administración: PIN personal y bloqueo por intentos fallidos.
/// </summary>
public sealed class ConfiguracionAdministracion
{
    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Alcance = AlcanceOpcion.Sucursal)]
    public int LongitudPin { get; init; } = 4;

    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Alcance = AlcanceOpcion.Sucursal)]
    public int IntentosFallidosMaximos { get; init; } = 5;

    [OpcionConfiguracion(NivelConfiguracion.Preferencial, Alcance = AlcanceOpcion.Sucursal)]
    public int MinutosBloqueoPorIntentos { get; init; } = 5;
    /// <summary>
    /// Derived from the minutes setting, so the default 5 gives a five-minute lockout and 0 gives
    /// TimeSpan.Zero.
    /// </summary>
    public TimeSpan DuracionBloqueo => TimeSpan.FromMinutes(MinutosBloqueoPorIntentos);
}
