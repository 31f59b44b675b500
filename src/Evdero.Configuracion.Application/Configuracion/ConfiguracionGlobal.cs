/*
 * Tenant-level general options of the business: base currency, country of operation and interface
 * language, all init-only. By their initializers the country starts empty and the language starts
 * as the "es-CR" culture tag.
 */
using Evdero.SharedKernel;
using Evdero.SharedKernel.Configuracion;

namespace Evdero.Configuracion.Application.Configuracion;

public sealed class ConfiguracionGlobal
{
    [OpcionConfiguracion(NivelConfiguracion.PorTenant, Descripcion = "Moneda base del negocio")]
    public Moneda MonedaBase { get; init; }

    [OpcionConfiguracion(NivelConfiguracion.PorTenant, Descripcion = "País de operación - su selección aplica la plantilla normativa del país")]
    public string Pais { get; init; } = string.Empty;

    [OpcionConfiguracion(NivelConfiguracion.PorTenant, Descripcion = "Idioma de la interfaz")]
    public string Idioma { get; init; } = "es-CR";
}
