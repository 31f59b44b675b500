using Evdero.SharedKernel.Configuracion;

namespace Evdero.Inventario.Application.Configuracion;

/// <summary>
/// Init-only options fixed at system level; each default applies only when configuration supplies
/// no value.
/// </summary>
public sealed class ConfiguracionInventario
{
    /// <summary>URL base de la API pública de consulta CABYS de Hacienda.</summary>
    [OpcionConfiguracion(NivelConfiguracion.Sistema, Descripcion = "URL base de la API de consulta CABYS de Hacienda")]
    public string UrlApiCabys { get; init; } = "https://api.hacienda.go.cr/fe/cabys";

    /// <summary>Segundos de espera por la respuesta de la consulta CABYS antes de desistir.</summary>
    [OpcionConfiguracion(NivelConfiguracion.Sistema, Descripcion = "Timeout en segundos de la consulta CABYS antes de desistir")]
    public int TimeoutCabysSegundos { get; init; } = 10;
}
