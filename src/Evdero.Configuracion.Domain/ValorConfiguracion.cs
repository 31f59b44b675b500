/*
 * Stores one option's value for a tenant, optionally narrowed to a branch by SucursalId. It points
 * to its definition by id and keeps the value as text. Crear and Actualizar assign their inputs as
 * given without calling ValidadorValorSerializado, so checking the value against the definition's
 * type has to happen before they are called. Tenant, branch and definition are fixed at creation.
 */
using ByteAether.Ulid;
using Evdero.SharedKernel;

namespace Evdero.Configuracion.Domain;

/// <summary>
/// Valor asignado a una opción en un tenant (o sucursal), guardado
/// serializado en texto para mantener un modelo único sin importar el tipo
/// declarado en la definición.
/// </summary>
public sealed class ValorConfiguracion : EntidadBase, IAuditable
{
    public Ulid TenantId { get; private set; }

    /// <summary>
    /// Null leaves the value at tenant level; a value ties it to that branch.
    /// </summary>
    public Ulid? SucursalId { get; private set; }

    public Ulid DefinicionOpcionId { get; private set; }

    public string ValorSerializado { get; private set; }

    public bool EsOverrideManualDeLey { get; private set; }

    public Ulid ActualizadoPorUsuarioId { get; private set; }

    public DateTimeOffset CreadoEn { get; set; }

    public DateTimeOffset ActualizadoEn { get; set; }

    private ValorConfiguracion(
        Ulid tenantId,
        Ulid? sucursalId,
        Ulid definicionOpcionId,
        string valorSerializado,
        bool esOverrideManualDeLey,
        Ulid actualizadoPorUsuarioId)
    {
        TenantId = tenantId;
        SucursalId = sucursalId;
        DefinicionOpcionId = definicionOpcionId;
        ValorSerializado = valorSerializado;
        EsOverrideManualDeLey = esOverrideManualDeLey;
        ActualizadoPorUsuarioId = actualizadoPorUsuarioId;
    }

    private ValorConfiguracion() { ValorSerializado = null!; }

    public static ValorConfiguracion Crear(
        Ulid tenantId,
        Ulid? sucursalId,
        Ulid definicionOpcionId,
        string valorSerializado,
        bool esOverrideManualDeLey,
        Ulid actualizadoPorUsuarioId)
        => new(tenantId, sucursalId, definicionOpcionId, valorSerializado, esOverrideManualDeLey, actualizadoPorUsuarioId);

    /// <summary>
    /// All three fields are overwritten together, so passing false clears an earlier law-override
    /// mark and the latest user replaces the previous one.
    /// </summary>
    public void Actualizar(string valorSerializado, bool esOverrideManualDeLey, Ulid actualizadoPorUsuarioId)
    {
        ValorSerializado = valorSerializado;
        EsOverrideManualDeLey = esOverrideManualDeLey;
        ActualizadoPorUsuarioId = actualizadoPorUsuarioId;
    }
}
