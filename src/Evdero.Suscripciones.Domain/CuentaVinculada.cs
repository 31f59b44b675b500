using ByteAether.Ulid;
using Evdero.SharedKernel;

namespace Evdero.Suscripciones.Domain;

/// <summary>Método con el que el cliente vinculó su cuenta.</summary>
public enum MetodoVinculacion
{
    /// <summary>
    /// Stored as text by name, so renaming a member no longer matches rows already saved.
    /// </summary>
    Google = 0,
    Correo = 1
}

/// <summary>
/// Cuenta externa asociada a un Tenant. Guarda el estado de la licencia y el token de sincronización
/// recibidos al vincular.
/// </summary>
public sealed class CuentaVinculada : EntidadBase, IAuditable
{
    public Ulid TenantId { get; private set; }
    public string Correo { get; private set; }
    public string NombreCuenta { get; private set; }

    /// <summary>
    /// Identificador de la cuenta de Google. Presente solo cuando la vinculación fue por Google; <c>null</c>
    /// cuando fue por correo.
    /// </summary>
    public string? IdGoogle { get; private set; }

    /// <summary>Cómo vinculó la cuenta; determina si <see cref="IdGoogle"/> tiene valor.</summary>
    public MetodoVinculacion Metodo { get; private set; }

    public DateTimeOffset FechaVinculacion { get; private set; }
    public DateTimeOffset? FechaVencimientoLicencia { get; private set; }

    /// <summary>Indica si el vínculo concede licencia.</summary>
    public bool LicenciaActiva { get; private set; }

    /// <summary>Token de sincronización emitido al vincular.</summary>
    public string TokenSincronizacion { get; private set; }

    public DateTimeOffset CreadoEn { get; set; }
    public DateTimeOffset ActualizadoEn { get; set; }

    /// <summary>
    /// idGoogle is declared non-null, but VincularPorCorreo passes null! through it, which is how
    /// IdGoogle ends up null for email links.
    /// </summary>
    private CuentaVinculada(Ulid tenantId, string correo, string nombreCuenta, string idGoogle,
        MetodoVinculacion metodo, DateTimeOffset fechaVinculacion,
        bool licenciaActiva, DateTimeOffset? fechaVencimientoLicencia, string tokenSincronizacion)
    {
        TenantId = tenantId;
        Correo = correo;
        NombreCuenta = nombreCuenta;
        IdGoogle = idGoogle;
        Metodo = metodo;
        FechaVinculacion = fechaVinculacion;
        LicenciaActiva = licenciaActiva;
        FechaVencimientoLicencia = fechaVencimientoLicencia;
        TokenSincronizacion = tokenSincronizacion;
    }

    /// <summary>
    /// Used when EF materializes rows; the null! placeholders only satisfy the non-null
    /// declarations until column values are set.
    /// </summary>
    private CuentaVinculada()
    {
        Correo = null!;
        NombreCuenta = null!;
        TokenSincronizacion = null!;
    }

    /// <summary>Fábrica: vincula la cuenta Google y registra la licencia.</summary>
    public static Result<CuentaVinculada> Vincular(Ulid tenantId, string correoGoogle, string nombreCuenta,
        string idGoogle, DateTimeOffset ahora,
        bool licenciaActiva, DateTimeOffset? licenciaVenceEn, string tokenSincronizacion)
    {
        // Only the email and the Google id are checked here; the license values and the token are
        // stored as given.
        if (string.IsNullOrWhiteSpace(correoGoogle))
            return Result.Fallido<CuentaVinculada>("SUSCRIPCIONES.CORREO_VACIO", "El correo de Google no puede estar vacío.");

        if (string.IsNullOrWhiteSpace(idGoogle))
            return Result.Fallido<CuentaVinculada>("SUSCRIPCIONES.ID_GOOGLE_VACIO", "El identificador de Google no puede estar vacío.");

        // The email and the name are trimmed, but idGoogle is kept exactly as received. A null
        // name becomes an empty string.
        return Result.Exitoso(new CuentaVinculada(tenantId, correoGoogle.Trim(), (nombreCuenta ?? string.Empty).Trim(), idGoogle,
            MetodoVinculacion.Google, ahora, licenciaActiva, licenciaVenceEn, tokenSincronizacion));
    }

    /// <summary>Largo máximo de un correo.</summary>
    public const int LargoMaximoCorreo = 320;

    /// <summary>
    /// Fábrica: vincula la cuenta por correo (misma licencia). <see cref="IdGoogle"/> queda <c>null</c>.
    /// </summary>
    public static Result<CuentaVinculada> VincularPorCorreo(Ulid tenantId, string correo, string nombreCuenta,
        DateTimeOffset ahora,
        bool licenciaActiva, DateTimeOffset? licenciaVenceEn, string tokenSincronizacion)
    {
        // Whitespace-only input fails here with CORREO_VACIO, before the format checks run.
        if (string.IsNullOrWhiteSpace(correo))
            return Result.Fallido<CuentaVinculada>("SUSCRIPCIONES.CORREO_VACIO", "El correo no puede estar vacío.");

        // Validación de formato con chequeos simples y acotados.
        var correoTrim = correo.Trim();
        // This is a shape check only: "a@b" and "a@@b" pass, while "@b", "a@" and "ab" fail.
        if (!correoTrim.Contains('@') || correoTrim.StartsWith('@') || correoTrim.EndsWith('@'))
            return Result.Fallido<CuentaVinculada>("SUSCRIPCIONES.CORREO_INVALIDO", "El correo no tiene un formato válido.");

        // The length is measured after trimming, so surrounding spaces do not count. The same
        // constant limits the column in CuentaVinculadaConfiguration.
        if (correoTrim.Length > LargoMaximoCorreo)
            return Result.Fallido<CuentaVinculada>("SUSCRIPCIONES.CORREO_INVALIDO", "El correo es demasiado largo.");

        return Result.Exitoso(new CuentaVinculada(tenantId, correoTrim, (nombreCuenta ?? string.Empty).Trim(),
            idGoogle: null!, MetodoVinculacion.Correo, ahora, licenciaActiva, licenciaVenceEn, tokenSincronizacion));
    }
}
