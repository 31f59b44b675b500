namespace Evdero.Suscripciones.Application.Puertos;

/// <summary>
/// Identidad que Google verifico: correo, nombre de la cuenta, identificador (sub) e id_token.
/// </summary>
public sealed record IdentidadGoogle(string Correo, string NombreCuenta, string IdGoogle, string IdToken);

/// <summary>
/// Respuesta de la Cuenta Central al vincular: el tenant de la cuenta, el token de sincronizacion y el estado de la
/// licencia.
/// </summary>
public sealed record RespuestaVinculacionCentral(
    Ulid TenantId, string TokenSincronizacion, bool LicenciaActiva, DateTimeOffset? LicenciaVenceEn);
