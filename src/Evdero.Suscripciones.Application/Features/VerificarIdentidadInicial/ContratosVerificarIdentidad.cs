namespace Evdero.Suscripciones.Application.Features.VerificarIdentidadInicial;

/// <summary>Inicia sesion con Google y vincula la instalacion; el tenant candidato es el local.</summary>
public sealed record VerificarIdentidadGoogleCommand(Ulid TenantIdCandidato);

/// <summary>Verifica el codigo enviado al correo y vincula la instalacion.</summary>
public sealed record VerificarIdentidadPorCorreoCommand(string Correo, string Codigo, Ulid TenantIdCandidato);

/// <summary>
/// Identidad verificada y vinculada por la Cuenta Central, lista para guardarse como cuenta vinculada.
/// </summary>
public sealed record IdentidadInicialVerificada(
    Ulid TenantId,
    string TokenSincronizacion,
    bool LicenciaActiva,
    DateTimeOffset? LicenciaVenceEn,
    string Correo,
    string NombreCuenta,
    string? IdGoogle);
