using Evdero.SharedKernel;

namespace Evdero.Configuracion.Domain;

/// <summary>
/// Un valor de configuración cambió para un tenant (o una de sus sucursales), marcando si fue un override
/// manual de un valor fijado por ley.
/// </summary>
public sealed record ConfiguracionCambiadaEvento(
    Ulid TenantId,
    Ulid? SucursalId,
    string Clave,
    bool FueOverrideDeLey,
    DateTimeOffset OcurrioEn) : IEventoDominio;
