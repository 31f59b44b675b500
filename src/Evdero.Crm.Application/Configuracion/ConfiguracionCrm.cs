/*
 * Holds CRM settings with their defaults; each property's attribute marks whether a tenant or only
 * an admin may change it.
 */
using Evdero.SharedKernel.Configuracion;

namespace Evdero.Crm.Application.Configuracion;

public sealed class ConfiguracionCrm
{
    /// <summary>
    /// This is the only tenant-level option here; the other two are admin-level.
    /// </summary>
    [OpcionConfiguracion(NivelConfiguracion.TenantEditable, Descripcion = "URL de la API de consulta de situación tributaria de Hacienda")]
    public string UrlConsultaSituacionTributaria { get; init; } = "https://api.hacienda.go.cr/fe/ae";

    [OpcionConfiguracion(NivelConfiguracion.AdminEditable, Descripcion = "Timeout en segundos de la consulta de situación tributaria a Hacienda")]
    public int TimeoutConsultaSituacionTributariaSegundos { get; init; } = 5;

    /// <summary>
    /// By default, a search returns at most 25 results.
    /// </summary>
    [OpcionConfiguracion(NivelConfiguracion.AdminEditable, Descripcion = "Máximo de resultados que devuelve la búsqueda de clientes")]
    public int MaximoResultadosBusqueda { get; init; } = 25;
}
