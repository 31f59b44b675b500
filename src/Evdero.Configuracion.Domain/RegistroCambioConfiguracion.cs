using ByteAether.Ulid;
using Evdero.SharedKernel;

namespace Evdero.Configuracion.Domain;

/// <summary>
/// Registro de auditoría de un cambio efectivo en un valor de configuración,
/// marcando si hubo override de un valor fijado por ley (ej. el override
/// manual de la exoneración del 7%). Inmutable.
/// </summary>
public sealed class RegistroCambioConfiguracion : EntidadBase
{
    public Ulid TenantId { get; private set; }

    public string ClaveOpcion { get; private set; }

    /// <summary>
    /// Nullable, unlike ValorNuevo, so the record can exist without a previous value.
    /// </summary>
    public string? ValorAnterior { get; private set; }

    public string ValorNuevo { get; private set; }

    public bool FueOverrideDeLey { get; private set; }

    public Ulid UsuarioId { get; private set; }

    public DateTimeOffset Fecha { get; private set; }

    private RegistroCambioConfiguracion(
        Ulid tenantId,
        string claveOpcion,
        string? valorAnterior,
        string valorNuevo,
        bool fueOverrideDeLey,
        Ulid usuarioId,
        DateTimeOffset fecha)
    {
        TenantId = tenantId;
        ClaveOpcion = claveOpcion;
        ValorAnterior = valorAnterior;
        ValorNuevo = valorNuevo;
        FueOverrideDeLey = fueOverrideDeLey;
        UsuarioId = usuarioId;
        Fecha = fecha;
    }

    /// <summary>
    /// Used when materializing from persistence. The null! assignments only satisfy nullable
    /// analysis.
    /// </summary>
    private RegistroCambioConfiguracion() { ClaveOpcion = null!; ValorNuevo = null!; }

    /// <summary>
    /// Nothing is validated here. Fecha comes from the caller, not the clock. With private setters
    /// and no mutating methods, the record stays as created.
    /// </summary>
    public static RegistroCambioConfiguracion Crear(
        Ulid tenantId,
        string claveOpcion,
        string? valorAnterior,
        string valorNuevo,
        bool fueOverrideDeLey,
        Ulid usuarioId,
        DateTimeOffset fecha)
        => new(tenantId, claveOpcion, valorAnterior, valorNuevo, fueOverrideDeLey, usuarioId, fecha);
}
