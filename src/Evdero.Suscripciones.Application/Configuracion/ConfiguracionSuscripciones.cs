namespace Evdero.Suscripciones.Application.Configuracion;

using Evdero.SharedKernel.Configuracion;

/// <summary>
/// Configuración de la activación de suscripciones.
/// </summary>
public sealed class ConfiguracionSuscripciones
{
    /// <summary>
    /// Clave de producto aceptada para activar esta instalación.
    /// </summary>
    [OpcionConfiguracion(
        NivelConfiguracion.Sistema,
        Descripcion = "Clave de producto aceptada para activar esta instalación.")]
    public string ClaveProductoAceptada { get; init; } = "11111-11111-11111-11111-11111";
}
