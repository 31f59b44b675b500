/*
 * Tenant-level options for error reporting to Sentry: an on/off switch and the project DSN, both
 * init-only and each marked per tenant through the OpcionConfiguracion attribute.
 */
using Evdero.SharedKernel.Configuracion;

namespace Evdero.Configuracion.Application.Configuracion;

public sealed class ConfiguracionDiagnostico
{
    [OpcionConfiguracion(NivelConfiguracion.PorTenant, Descripcion = "Habilita el reporte de errores a Sentry")]
    public bool SentryHabilitado { get; init; }

    [OpcionConfiguracion(NivelConfiguracion.PorTenant, Descripcion = "DSN del proyecto de Sentry (vacío = deshabilitado)")]
    public string SentryDsn { get; init; } = string.Empty;
}
