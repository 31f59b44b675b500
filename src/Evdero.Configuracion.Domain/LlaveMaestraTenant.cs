using ByteAether.Ulid;
using Evdero.SharedKernel;

namespace Evdero.Configuracion.Domain;

/// <summary>
/// Clave de datos (DEK) aleatoria de un tenant para cifrar los valores de
/// opciones de tipo <c>Secreto</c>, envuelta por la clave maestra del
/// servidor (KEK). Vive en el plano sin tenant y es fuente de datos
/// sensible: el control de acceso no lo cubre sino el cifrado.
/// </summary>
public sealed class LlaveMaestraTenant : EntidadBase
{
    public Ulid TenantId { get; private set; }

    /// <summary>
    /// DEK cifrada con la KEK. Nunca se almacena en claro ni se expone fuera
    /// del servicio de cifrado de configuración.
    /// </summary>
    public byte[] ClaveEnvuelta { get; private set; }

    public int Version { get; private set; }

    public DateTimeOffset CreadaEn { get; private set; }

    /// <summary>
    /// The byte array is kept by reference, so later changes to the caller's array change this key.
    /// </summary>
    private LlaveMaestraTenant(Ulid tenantId, byte[] claveEnvuelta, int version, DateTimeOffset creadaEn)
    {
        TenantId = tenantId;
        ClaveEnvuelta = claveEnvuelta;
        Version = version;
        CreadaEn = creadaEn;
    }

    private LlaveMaestraTenant() { ClaveEnvuelta = null!; }

    /// <summary>
    /// Every key starts at Version 1, and nothing in this type increments it.
    /// </summary>
    public static LlaveMaestraTenant Crear(Ulid tenantId, byte[] claveEnvuelta, DateTimeOffset creadaEn)
        => new(tenantId, claveEnvuelta, 1, creadaEn);
}
